/*
 * Tests ViewTransitions.SetViews with stacks of minimal VMs. It then checks the widgets that the
 * scene view factory created for them: position, opacity, visibility and whether each one is
 * destroyed. A stack is passed top first. Show runs one frame before each change. Frame sleeps
 * before running a frame so animations advance. Alive lists the VMs that still have a view, sorted
 * by name. A VM can hold a floating VM. Its view lives while some VM in the stack holds that same
 * object, and goes away with the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Scene;
using Wellelor.Pelleria.ViewModel;
using Xunit;

namespace Pelleria.Tests
{
    public class ViewTransitionTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own TestProgram.
        /// Dispose restores the console.
        /// </summary>
        private readonly TestProgram program = new TestProgram();

        public void Dispose()
        {
            program.Dispose();
        }

        [Fact]
        public void TheStackIsShownWithItsTransitionsAndAFloatingViewLivesWhileTheStackKeepsIt()
        {
            VM floating = new VM("F", TransitionType.NONE);
            VM home = new VM("home", TransitionType.NONE), menu = new VM("menu", TransitionType.NONE);
            VM list = new VM("list", TransitionType.SLIDE_FROM_RIGHT, floating);
            VM detail = new VM("detail", TransitionType.PUSH_FROM_RIGHT, floating);
            VM sheet = new VM("sheet", TransitionType.SLIDE_FROM_BOTTOM), dialog = new VM("dialog", TransitionType.APPEAR_WITH_FADE);

            Show(menu, home);
            Assert.Equal("home menu", Alive());
            // Views in the first stack are placed at once, at X 0.
            Assert.Equal(0, View(home).X);
            Assert.Equal(0, View(menu).X);

            Show(list);
            Widget homeView = View(home), menuView = View(menu), listView = View(list), floatingView = View(floating);
            // A slide from the right starts one screen width (1080) to the right, then moves
            // inward over frames.
            Assert.Equal(1080, listView.X);
            Frame(100);
            Assert.InRange(listView.X, 1, 1079);
            // During the slide the old views stay alive, and the new top's floating view already
            // exists.
            Assert.Equal("F home list menu", Alive());
            Show(detail);
            // A change made during a running transition waits: detail gets no view until the slide
            // ends.
            Assert.Null(View(detail));
            program.RunUntil(() => menuView.IsDestroyed);
            Assert.True(homeView.IsDestroyed);
            Assert.Equal(0, listView.X);
            // When the slide ends, the views under the new top are destroyed and list rests at 0.
            Assert.Equal("detail F list", Alive());

            program.RunUntil(() => listView.IsDestroyed);
            // A push moves the old top out to -1080 before it is destroyed.
            Assert.Equal(-1080, listView.X);
            Assert.Equal(0, View(detail).X);
            // detail holds the same floating VM as list, so the floating widget is kept, not
            // recreated.
            Assert.Same(floatingView, View(floating));

            Show(sheet, detail);
            float height = program.Context.Application.GetScaledScreenHeight();
            Frame(0);
            // The sheet starts below the screen and moves up. After a frame near 0 ms, its Y lies
            // between minus the full height and minus half of it.
            Assert.InRange(View(sheet).Y, -height, -height / 2);
            program.RunUntil(() => View(sheet).Y == 0);
            Widget sheetView = View(sheet);
            Assert.True(sheetView.X == 0 && sheetView.Visible);
            Show(detail);
            program.RunUntil(() => sheetView.IsDestroyed);
            // Popping the sheet slides it back down to minus the screen height, and then it is
            // destroyed.
            Assert.Equal(-height, sheetView.Y);
            Assert.Equal("detail F", Alive());

            Show(dialog);
            Frame(50);
            Assert.InRange(View(dialog).Opacity, 0.01f, 0.99f);
            // detail is removed only when the dialog's fade-in is done. The floating view goes
            // with it, because no VM in the new stack holds it.
            program.RunUntil(() => View(detail) == null);
            Assert.Equal(1, View(dialog).Opacity);
            Assert.True(View(dialog).X == 0 && View(dialog).Visible);
            Assert.True(floatingView.IsDestroyed);
            Assert.Equal("dialog", Alive());
        }

        [Fact]
        public void LeftTransitionsMirrorTheRightOnes()
        {
            VM first = new VM("first", TransitionType.NONE), left = new VM("left", TransitionType.SLIDE_FROM_LEFT);
            VM pusher = new VM("pusher", TransitionType.PUSH_FROM_LEFT);
            Show(first);
            Show(left, first);
            Frame(100);
            // A slide from the left starts at negative X and moves toward 0.
            Assert.InRange(View(left).X, -1079, -1);
            program.RunUntil(() => View(left).X == 0);
            Widget leftView = View(left);
            Show(pusher);
            program.RunUntil(() => leftView.IsDestroyed);
            // A push from the left moves the old top out to the right.
            Assert.Equal(1080, leftView.X);
            Assert.Equal("pusher", Alive());

            Show(left, pusher);
            program.RunUntil(() => View(left).X == 0);
            leftView = View(left);
            Show(pusher);
            program.RunUntil(() => leftView.IsDestroyed);
            // When pusher is shown again, left slides back out to the left, the side it came from.
            Assert.Equal(-1080, leftView.X);

            // A pop after a push brings the pushed screen back from the side it left.
            Show(left);
            // Wait until the old pusher view is gone, so the next change starts from a stack with
            // left alone.
            program.RunUntil(() => View(pusher) == null);
            Show(pusher, left);
            program.RunUntil(() => View(pusher).X == 0);
            leftView = View(left);
            // Pushed by a push from the left, left now sits at 1080.
            Assert.Equal(1080, leftView.X);
            Widget pusherView = View(pusher);
            Show(left);
            program.RunUntil(() => pusherView.IsDestroyed);
            Assert.Equal(-1080, pusherView.X);
            program.RunUntil(() => leftView.X == 0);
            // The pop brings back the same left widget to X 0 instead of creating a new one.
            Assert.Same(leftView, View(left));
        }

        [Fact]
        public void ATopWithoutAnimationComesAndGoesAtOnceAndAFadingTopFadesOut()
        {
            VM first = new VM("first", TransitionType.NONE), plain = new VM("plain", TransitionType.NONE);
            VM fading = new VM("fading", TransitionType.APPEAR_WITH_FADE);
            Show(first);
            Show(plain);
            // A top without animation replaces the stack within the same call, with no frame
            // needed.
            Assert.Equal("plain", Alive());
            Assert.True(View(plain).X == 0 && View(plain).Visible);
            Show(first, plain);
            Show(plain);
            // Popping to a top without animation also removes the view under it at once.
            Assert.Equal("plain", Alive());

            Show(fading, plain);
            program.RunUntil(() => View(fading).X == 0 && View(fading).Opacity == 1);
            Widget fadingView = View(fading);
            Assert.True(fadingView.Visible);
            Show(plain);
            Frame(50);
            Assert.InRange(fadingView.Opacity, 0.01f, 0.99f);
            // Midway through its fade-out, the popped view is still alive.
            Assert.False(fadingView.IsDestroyed);
            program.RunUntil(() => fadingView.IsDestroyed);
            Assert.Equal(0, fadingView.Opacity);
        }

        [Fact]
        public void ViewsUnderANewTopComeInPlaceAfterItAndAPopRemovesThemAtOnce()
        {
            VM bottom = new VM("bottom", TransitionType.NONE), middle = new VM("middle", TransitionType.NONE);
            VM top = new VM("top", TransitionType.SLIDE_FROM_RIGHT);
            Show(bottom);
            Show(top, middle, bottom);
            Frame(100);
            // Views under a new animated top are created only after the top has arrived.
            Assert.Null(View(middle));
            program.RunUntil(() => View(middle) != null);
            Assert.Equal(0, View(middle).X);
            Assert.Equal(0, View(top).X);

            Widget topView = View(top), middleView = View(middle);
            Show(bottom);
            // On a pop, views that were under the leaving top go at once, while the top itself
            // slides out to 1080.
            Assert.True(middleView.IsDestroyed);
            Assert.False(topView.IsDestroyed);
            program.RunUntil(() => topView.IsDestroyed);
            Assert.Equal(1080, topView.X);
            Assert.Equal("bottom", Alive());
        }

        [Fact]
        public void ANewFloatingViewIsCreatedBesideTheOldOneWhichGoesWithItsLastKeeper()
        {
            VM f = new VM("F", TransitionType.NONE), g = new VM("G", TransitionType.NONE), start = new VM("start", TransitionType.NONE);
            VM a = new VM("a", TransitionType.SLIDE_FROM_RIGHT, f), b = new VM("b", TransitionType.SLIDE_FROM_RIGHT, g);
            VM c = new VM("c", TransitionType.SLIDE_FROM_RIGHT, g);
            Show(start);
            Show(a);
            program.RunUntil(() => View(start) == null);
            Widget fView = View(f);
            Show(b, a);
            Widget gView = View(g);
            // b's floating VM differs from a's, so a new floating view is created. It slides in
            // with b from 1080 while F stays.
            Assert.Equal(1080, gView.X);
            program.RunUntil(() => View(b).X == 0);
            Assert.Equal(0, gView.X);
            Assert.Equal("a b F G", Alive());

            Show(c);
            program.RunUntil(() => View(a) == null);
            // F goes with a, its last holder. G is kept, because c holds the same floating VM.
            Assert.True(fView.IsDestroyed);
            Assert.Same(gView, View(g));
            Assert.Equal("c G", Alive());
        }

        [Fact]
        public void TakingOffATopWithAFloatingViewDeletesBoth()
        {
            VM f = new VM("F", TransitionType.NONE), bottom = new VM("bottom", TransitionType.NONE);
            VM top = new VM("top", TransitionType.SLIDE_FROM_RIGHT, f);
            Show(bottom);
            Show(top, bottom);
            program.RunUntil(() => View(top).X == 0);
            Widget topView = View(top), fView = View(f);
            Show(bottom);
            program.RunUntil(() => topView.IsDestroyed);
            // The floating view is destroyed together with the top that held it, once the
            // slide-out ends.
            Assert.True(fView.IsDestroyed);
            Assert.Equal("bottom", Alive());
        }

        [Fact]
        public void TheFirstTopsFloatingViewIsCreatedInPlaceAndANewStackUnderTheSameTopIsAppliedAtOnce()
        {
            VM f = new VM("F", TransitionType.NONE), t = new VM("T", TransitionType.SLIDE_FROM_RIGHT, f);
            VM r = new VM("r", TransitionType.NONE), q = new VM("q", TransitionType.NONE), u = new VM("u", TransitionType.NONE);
            Show(t, r, q);
            // The first stack is placed at once, including the top's floating view at X 0.
            Assert.Equal("F q r T", Alive());
            Assert.Equal(0, View(f).X);

            Show(t, u);
            // Same top, new stack below: the change applies at once, with no animation to wait
            // for.
            Assert.Equal("F T u", Alive());
            Widget uView = View(u), tView = View(t);
            Show(u);
            program.RunUntil(() => tView.IsDestroyed);
            // Popping to u keeps u's widget, which was created by the previous change.
            Assert.Same(uView, View(u));
            Assert.Equal("u", Alive());
        }

        // A frame just before the change, so the new animation starts from about 0 ms.
        private void Show(params IVM[] stack)
        {
            // Runs the frame that comes right before the change.
            program.Frame();
            // Copies the given stack into a fresh list for SetViews.
            program.Context.ViewTransitions.SetViews(new List<IVM>(stack));
        }

        private void Frame(int millis)
        {
            // Sleeping before the frame lets the running animations advance by about millis.
            Thread.Sleep(millis);
            program.Frame();
        }

        /// <summary>
        /// Returns null when the VM has no live view, which is how the tests check that a view is
        /// absent.
        /// </summary>
        private Widget View(IVM vm)
        {
            return program.Views.ViewOf(vm);
        }

        private string Alive()
        {
            // Sorting ignores case, so floating names such as "F" fall among the lowercase names,
            // as in "detail F list".
            return string.Join(" ", program.Views.Alive.Select(vm => vm.ToString()).OrderBy(name => name, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A minimal IVM: its name is what Alive prints, and its floating VM is compared by
        /// identity to decide whether a floating view is shared.
        /// </summary>
        private class VM : IVM
        {
            private readonly string name;

            public VM(string name, TransitionType transitionType, IDisposable floatingVM = null)
            {
                this.name = name;
                TransitionType = transitionType;
                FloatingVM = floatingVM;
            }

            public TransitionType TransitionType { get; private set; }
            public IDisposable FloatingVM { get; private set; }
            public bool HasFloatingVM() { return FloatingVM != null; }
            public void RefreshAllViews() { }
            public void HardwareBackPressed() { }
            public void Dispose() { }
            public override string ToString() { return name; }
        }
    }
}
