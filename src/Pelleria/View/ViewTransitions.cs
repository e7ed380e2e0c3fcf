/*
 * Keeps a stack of view models in step with their views and animates only changes at the top of
 * the stack. SetViews records the wanted list, with the first entry as the top. Synchronize
 * compares that list with the one last committed: it creates and destroys views through the
 * factory, slides or fades a new top in or a removed top out, and commits the list in
 * TransitionDone. While an animation runs, further SetViews calls only replace the pending list,
 * and TransitionDone runs Synchronize again with the last one. showingVMInfos holds one entry for
 * each view model whose view exists, including a view still animating out.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Wellelor.Pelleria.UI;
using Wellelor.Pelleria.ViewModel;
using Wellelor.Play.Animation;
using Wellelor.Play.Animation.Player;
using Wellelor.Play.Log;
using Wellelor.Pelleria.Animation;

namespace Wellelor.Pelleria.View
{
    public class ViewTransitions : IViewTransitions
    {
        static readonly ILog log = LogFactorySingleton.Create(typeof(ViewTransitions));

        /// <summary>
        /// Last list passed to SetViews, with index 0 as the top; it is copied into newVMs when
        /// Synchronize starts.
        /// </summary>
        List<IVM> pendingVMs = new List<IVM>();
        /// <summary>
        /// Target list of the synchronization in progress; it becomes showingVMs in TransitionDone.
        /// </summary>
        List<IVM> newVMs = new List<IVM>();
        /// <summary>
        /// List committed by the last finished synchronization; it stays empty until the first one
        /// finishes.
        /// </summary>
        List<IVM> showingVMs = new List<IVM>();

        /// <summary>
        /// One entry per view model whose view the factory has created and not yet destroyed;
        /// entries are added only in CreateView and removed only in DeleteView.
        /// </summary>
        Dictionary<IVM, ViewTransitionInfo> showingVMInfos = new Dictionary<IVM, ViewTransitionInfo>();

        IViewFactory factory;
        /// <summary>
        /// Set by SetViews and cleared when Synchronize starts, so TransitionDone can tell whether
        /// the list changed during an animation.
        /// </summary>
        bool touched = false;
        /// <summary>
        /// While true, SetViews only stores its list; it is set when a transition starts and
        /// cleared in TransitionDone.
        /// </summary>
        bool waitingForAnimation = false;
        PelleriaAnimations defaultAnimations;
        /// <summary>
        /// View being animated out, which TransitionOutDone destroys; a push-out clears it without
        /// destroying the view.
        /// </summary>
        ViewTransitionInfo transitionOutInfo;
        PelleriaUI ui;

        public ViewTransitions(PelleriaUI ui, IViewFactory factory)
        {
            defaultAnimations = ui.Animations;
            this.factory = factory;
            this.ui = ui;
        }

        public void SetViews(List<IVM> views)
        {
            // Copied, so later changes to the caller's list do not reach the pending stack.
            pendingVMs = new List<IVM>(views);
            touched = true;
            // During an animation the call is deferred: TransitionDone sees touched and
            // synchronizes with the latest list, so several calls made in between collapse into
            // one.
            if (!waitingForAnimation)
                Synchronize();
        }

        IVM NewTopVM
        {
            get
            {
                // The first entry is the top; an empty list has no top.
                if (newVMs.Count == 0)
                    return null;
                return newVMs.First();
            }
        }

        IComponent ShowingTopView
        {
            get
            {
                return ShowingTopInfo.component;
            }
        }

        IVM ShowingTopVM
        {
            get
            {
                if (showingVMs.Count == 0)
                    return null;
                return showingVMs.First();
            }
        }

        /// <summary>
        /// Null when the view model has no created view.
        /// </summary>
        ViewTransitionInfo ShowingInfo(IVM vm)
        {
            ViewTransitionInfo info = null;
            this.showingVMInfos.TryGetValue(vm, out info);
            return info;
        }

        ViewTransitionInfo ShowingTopInfo
        {
            get
            {
                return ShowingInfo(ShowingTopVM);
            }
        }

        bool IsVMShowing(IVM vm)
        {
            var info = ShowingInfo(vm);
            return info != null;
        }

        bool DoWeHaveANewTopVM
        {
            get
            {
                return ShowingTopVM != NewTopVM;
            }
        }

        bool AnyShowingTopVm
        {
            get
            {
                return ShowingTopVM != null;
            }
        }


        /// <summary>
        /// True when nothing is showing, or when the showing top is still somewhere in the new
        /// list.
        /// </summary>
        bool IsCurrentlyTopShowingSomewhereInNewStack
        {
            get
            {
                return !AnyShowingTopVm || IsVMAmongTheNewOnes(ShowingTopVM);
            }
        }

        /// <summary>
        /// False when nothing is showing; otherwise true only when the showing top is absent from
        /// the new list.
        /// </summary>
        bool TopWasKilled
        {
            get
            {
                var topWasKilled = true;
                if (ShowingTopVM == null)
                    topWasKilled = false;
                else
                    topWasKilled = !IsVMAmongTheNewOnes(ShowingTopVM);
                return topWasKilled;
            }
        }

        bool NoShowingVMs
        {
            get
            {
                return showingVMs.Count == 0;
            }
        }

        /// <summary>
        /// True when the new top is not in the committed list, so it needs an in-transition rather
        /// than a reveal of a view already below.
        /// </summary>
        bool NewCreatedTopVM
        {
            get
            {
                return !showingVMs.Contains(NewTopVM);
            }
        }

        /// <summary>
        /// Picks one of four paths by comparing the new top with the committed one: first screen, a
        /// new top coming in, the old top leaving for one already below it, or the same top.
        /// Example: committed [B, A] and new [A] takes the third path, so B animates out with its
        /// own transition type while A stays in place unless B came with a push.
        /// </summary>
        void Synchronize()
        {
            // Copied, so a SetViews call made mid-transition cannot change this synchronization's
            // target.
            this.newVMs = new List<IVM>(pendingVMs);
            touched = false;
            // First screen: every view, and the top's floating view, is created in place and nothing
            // is animated.
            if (NoShowingVMs)
            {
                log.Debug("No showing vm. Probably showing first screen of the game. Skip transition");
                CreateAndDeleteViewsExcept(null);
                if (NewTopVM != null && NewTopVM.HasFloatingVM())
                    CreateFloatingView(NewTopVM.FloatingVM, true);
                TransitionDone();
            }
            else if (NewCreatedTopVM)
            {
                log.Debug("We have a new top vm to transition in: {0}", NewTopVM);
                // The new top can already have a view without being in the committed list; that
                // view is reused, because creating it again would make CreateView's Dictionary.Add
                // throw on the duplicate key.
                var newTopInfo = ShowingInfo(NewTopVM);
                IComponent newTopComponent = null;
                TransitionType transitionType = NewTopVM.TransitionType;
                if (newTopInfo == null)
                {
                    // Created out of sight so that the in-transition brings it on screen.
                    newTopComponent = CreateView(NewTopVM, false);
                    log.Debug("View created");
                }
                else
                {
                    newTopComponent = newTopInfo.component;
                    // The reused view is placed at X 5000 before the transition; the no-animation
                    // path in TransitionIn sets X back to 0.
                    newTopComponent.X = 5000;
                    log.Debug("View already created X changed to 5000");
                }
                // The new top goes first, because TransitionIn waits only on the first view's
                // animation.
                IList<IComponent> componentsToPresent = new List<IComponent>();
                componentsToPresent.Add(newTopComponent);
                // A floating view is created only when the new top's floating view model differs
                // from the showing top's; a shared one is left as it is.
                if (HasNewFloatingVM())
                {
                    componentsToPresent.Add(CreateFloatingView(NewTopVM.FloatingVM, false));
                }
                // The push-out is started before the in-animation. Its callback only clears
                // transitionOutInfo, and the pushed view survives unless the cleanup in
                // TransitionInDone finds it gone from the new list.
                PushOutOldViewIfHasPushTransition(transitionType, ShowingTopInfo);
                TransitionIn(componentsToPresent, transitionType);
            }
            else if (NewTopVM != ShowingTopVM)
            {
                log.Debug("Create and Delete all views except the showing top one that should transition out:{0} ", ShowingTopVM);
                // The leaving top is excepted so it can animate out; TransitionOutDone destroys it
                // afterwards.
                CreateAndDeleteViewsExcept(ShowingTopVM);
                var topInfo = ShowingTopInfo;
                // Its floating view is destroyed at once, before the animation, unless some view
                // model in the new list shares it.
                if (topInfo.vm.HasFloatingVM() && !FloatingVMsToKeep(newVMs).Contains(topInfo.vm.FloatingVM))
                {
                    DeleteFloatingView(topInfo.vm.FloatingVM);
                }
                // A top that came in with a push brings the view it pushed away back from the side
                // that view left.
                if (topInfo.transitionType.IsPushTransition())
                {
                    defaultAnimations.Animate(ShowingInfo(NewTopVM).component,
                        InAnimation(topInfo.transitionType.PusheeTransition()));
                }
                TransitionOut(
                    topInfo
                );
            }
            else
            {
                log.Debug("Same top vm, the stack under it is applied at once: {0}", ShowingTopVM);
                CreateAndDeleteViewsExcept(null);
                TransitionDone();
            }
        }

        /// <summary>
        /// Only push types move the old top away; with any other type it stays where it is under
        /// the incoming view.
        /// </summary>
        private void PushOutOldViewIfHasPushTransition(TransitionType transitionType, ViewTransitionInfo transitionInfo)
        {
            if (transitionType.IsPushTransition())
            {
                TransitionOut(
                    transitionInfo,
                    transitionType.PusheeTransition(),
                    () => { transitionOutInfo = null; }
                );
            }
        }

        /// <summary>
        /// True when the new top has a floating view model and the showing top has none or a
        /// different instance.
        /// </summary>
        bool HasNewFloatingVM()
        {
            if(NewTopVM.HasFloatingVM())
            {
                var getsCompletelyNewFloatingVM = !ShowingTopInfo.vm.HasFloatingVM() || ShowingTopInfo.vm.FloatingVM != NewTopVM.FloatingVM;
                if(getsCompletelyNewFloatingVM)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Every view gets the same animation, but only the first view's finish calls
        /// TransitionInDone; the others are not waited for.
        /// </summary>
        void TransitionIn(IList<IComponent> views, TransitionType transitionType)
        {
            waitingForAnimation = true;
            IProgrammaticAnimation animation = InAnimation(transitionType);
            if (animation != null)
            {
                foreach (IComponent view in views)
                {
                    IAnimator animator = defaultAnimations.Animate(view, animation);
                    if (view == views.First())
                    {
                        animator.OnFinished(TransitionInDone);
                    }
                }
            }
            else
            {
                // Without an animation the views, created out of sight, are brought in sight at once.
                foreach (IComponent view in views)
                {
                    view.X = 0;
                    view.Visible = true;
                }
                TransitionInDone();
            }
        }

        /// <summary>
        /// The views come in out of sight, so every animation holds X at 0 where it does not slide X.
        /// </summary>
        IProgrammaticAnimation InAnimation(TransitionType transitionType)
        {
            switch (transitionType)
            {
                case TransitionType.SLIDE_FROM_RIGHT:
                case TransitionType.PUSH_FROM_RIGHT:
                    return defaultAnimations.SlideInFromRightProgrammatic();
                case TransitionType.SLIDE_FROM_LEFT:
                case TransitionType.PUSH_FROM_LEFT:
                    return defaultAnimations.SlideInFromLeftProgrammatic();
                case TransitionType.SLIDE_FROM_BOTTOM:
                    // Y goes from minus the scaled screen height to 0.
                    float yMove = ui.Application.GetScaledScreenHeight();
                    return defaultAnimations.SlideYProgrammatic(-yMove, 0, 200).MoveX(0, 0).ShowOnStart();
                case TransitionType.APPEAR_WITH_FADE:
                    return defaultAnimations.FadeIn(200, 1).MoveX(0, 0);
            }
            // NONE and any other type get no animation, so TransitionIn shows the views at once.
            return null;
        }

        /// <summary>
        /// A removed top leaves with the transition type it came in with, reversing its entry, and
        /// TransitionOutDone then destroys it.
        /// </summary>
        void TransitionOut(ViewTransitionInfo view)
        {
            TransitionOut(view, view.transitionType, TransitionOutDone);
        }

        /// <summary>
        /// Sets transitionOutInfo before animating; onDone runs when the animation ends, or at once
        /// for a type that has no out-animation.
        /// </summary>
        void TransitionOut(ViewTransitionInfo view, TransitionType transitionType, Action onDone)
        {
            waitingForAnimation = true;
            transitionOutInfo = view;
            IProgrammaticAnimation animation = null;
            switch (transitionType)
            {
                case TransitionType.SLIDE_FROM_RIGHT:
                case TransitionType.PUSH_FROM_RIGHT:
                    animation = defaultAnimations.SlideOutToRightProgrammatic();
                    break;
                case TransitionType.SLIDE_FROM_LEFT:
                case TransitionType.PUSH_FROM_LEFT:
                    animation = defaultAnimations.SlideOutToLeftProgrammatic();
                    break;
                case TransitionType.SLIDE_FROM_BOTTOM:
                    float yMove = ui.Application.GetScaledScreenHeight();
                    // Y goes from 0 to minus the scaled screen height, undoing the slide from the
                    // bottom.
                    animation = defaultAnimations.SlideYProgrammatic(0, -yMove, 200);
                    break;
                case TransitionType.APPEAR_WITH_FADE:
                    animation = defaultAnimations.FadeOut(200, 1);
                    break;
            }

            if (animation != null)
            {
                defaultAnimations
                    .Animate(view.component, animation)
                    .OnFinished(onDone);
            }
            else
                onDone();
        }

        /// <summary>
        /// Commits newVMs as the showing list and, if SetViews ran during the transition,
        /// synchronizes again with the latest pending list. Example: SetViews([C, A]) arrives while
        /// [B, A] animates in; the call only stores its list, and when B's animation ends
        /// Synchronize starts with [C, A].
        /// </summary>
        void TransitionDone()
        {
            waitingForAnimation = false;
            showingVMs = new List<IVM>(newVMs);
            var touchedInTransition = touched;
            if (touchedInTransition)
                Synchronize();
        }

        void TransitionInDone()
        {
            // Stays true through the cleanup below, so a SetViews call made during it is deferred
            // to TransitionDone.
            waitingForAnimation = true;
            // Destroys the views of view models dropped from the list, including an old top that
            // was pushed out, and creates in sight any view models the list added below the new
            // top.
            CreateAndDeleteViewsExcept(null);
            TransitionDone();
        }

        void TransitionOutDone()
        {
            DeleteView(transitionOutInfo);
            transitionOutInfo = null;
            TransitionDone();
        }

        /// <summary>
        /// Destroys the view through the factory and drops its entry, so IsVMShowing turns false
        /// for that view model.
        /// </summary>
        void DeleteView(ViewTransitionInfo viewInfo)
        {
            factory.DestroyView(viewInfo.vm);
            showingVMInfos.Remove(viewInfo.vm);
        }

        void DeleteFloatingView(IDisposable vm)
        {
            factory.DestroyFloatingView(vm);
        }

        /// <summary>
        /// Records the view under its view model, marks it as slid in when it was created out of
        /// sight, and keeps the transition type so that a later removal can reverse it. A view
        /// model that already has an entry makes Dictionary.Add throw, which is why the callers
        /// check first.
        /// </summary>
        IComponent CreateView(IVM vm, bool inSight)
        {
            log.Debug("Creating view: {0} inSight:{1}", vm, inSight);
            var component = factory.CreateViewComponent(vm, inSight);

            var info = new ViewTransitionInfo(vm, component, !inSight, vm.TransitionType);
            showingVMInfos.Add(vm, info);
            vm.RefreshAllViews();
            return component;
        }

        IComponent CreateFloatingView(System.IDisposable vm, bool inSight)
        {
            log.Debug("Creating floating view: {0} inSight:{1}", vm, inSight);
            var component = factory.CreateFloatingViewComponent(vm, inSight);
            return component;
        }

        bool IsVMAmongTheNewOnes(IVM vm)
        {
            var shouldBeDestroyed = !newVMs.Contains(vm);
            return !shouldBeDestroyed;
        }

        /// <summary>
        /// Brings the created views in line with newVMs without animation. Views of view models
        /// dropped from the committed list are destroyed, except leaveThisVM, and then every new
        /// view model without a view gets one in sight. A floating view is destroyed only when no
        /// view model in the new list still has it. Returns whether anything was created or
        /// deleted. Example: committed [B, A], new [C, A], leave null: B is destroyed, C is
        /// created, A is untouched.
        /// </summary>
        bool CreateAndDeleteViewsExcept(IVM leaveThisVM)
        {
            bool modified = false;
            var floatingVMsToKeep = FloatingVMsToKeep(newVMs);
            foreach (IVM vmToDelete in showingVMs)
            {
                if (!newVMs.Contains(vmToDelete) && vmToDelete != leaveThisVM)
                {
                    log.Debug("Deleting view that was shown previously: {0}", vmToDelete);
                    modified = true;
                    if (vmToDelete.HasFloatingVM() && !floatingVMsToKeep.Contains(vmToDelete.FloatingVM))
                    {
                        DeleteFloatingView(vmToDelete.FloatingVM);
                    }
                    DeleteView(ShowingInfo(vmToDelete));
                }
            }
            foreach (IVM vm in newVMs)
            {
                if (!IsVMShowing(vm))
                {
                    log.Debug("Creating a view that is new: {0}", vm);
                    modified = true;
                    CreateView(vm, true);
                }
            }
            return modified;
        }


        /// <summary>
        /// Duplicates are kept, since callers only test membership.
        /// </summary>
        ICollection<IDisposable> FloatingVMsToKeep(IList<IVM> newVMs)
        {
            IList<IDisposable> floatingVMsToKeep = new List<IDisposable>();

            foreach (IVM vm in newVMs)
            {
                if (vm.HasFloatingVM()) floatingVMsToKeep.Add(vm.FloatingVM);
            }

            return floatingVMsToKeep;
        }

    }
}
