/*
 * Declares an interstitial ad that reports whether it is ready, shows with a callback, and reports
 * whether it is showing.
 */
using System;

namespace Wellelor.Play.Ad.Client
{
    public interface IAdInterstitial
    {
        bool IsReady { get; }

        void Show(Action callback);

        bool IsShowing { get; }
    }
}
