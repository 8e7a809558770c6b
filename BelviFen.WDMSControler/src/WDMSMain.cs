/*
 * Starts and stops the listener of the static WDMSFunInstance, which must be set before either
 * call, and passes its status changes on to the public OnStatusChangeEvent. Start does nothing
 * unless the auto data sync setting is above zero; otherwise it subscribes, then runs StartListen
 * asynchronously.
 */
namespace BelviFen.WDMSControler {
    using System;
    using System.Runtime.CompilerServices;

    public class WDMSMain {
        public static WDMSMain.ChangeWDMSStatusDelegate OnStatusChangeEvent;

        public static WDMSFunction WDMSFunInstance
        {
            get;
            set;
        }

        public static void Start()
        {
            if (WDMSFunInstance.WDMSSettings.WDMSAutodatasync <= 0)
            {
                return;
            }
            WDMSconnecthandle handle = new WDMSconnecthandle(WDMSFunInstance.StartListen);
            WDMSFunInstance.OnStatusChangeEvent += new WDMSFunction.StatusEventHandle(WDMSMain.photoMonitorOnStatusChange);
            // No callback or state is passed, so the bool result of StartListen is never
            // collected.
            handle.BeginInvoke(null, null);
        }

        private static void photoMonitorOnStatusChange(bool isconnected, bool ispushing, bool isdataprecessing, bool isAuthorized)
        {
            if (OnStatusChangeEvent != null)
            {
                OnStatusChangeEvent(isconnected, ispushing, isdataprecessing, isAuthorized);
            }
        }

        public static void Stop()
        {
            WDMSFunInstance.StopListen();
            try
            {
                // A new delegate instance still removes the earlier subscription, because delegate
                // equality compares target and method.
                WDMSFunInstance.OnStatusChangeEvent -= new WDMSFunction.StatusEventHandle(WDMSMain.photoMonitorOnStatusChange);
            }
            catch (Exception)
            {
            }
        }

        public delegate void ChangeWDMSStatusDelegate(bool isconnected, bool ispushing, bool isdataprecessing, bool isAuthorized);
        private delegate bool WDMSconnecthandle();
    }
}
