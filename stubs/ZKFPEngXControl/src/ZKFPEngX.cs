// Stands in for ZKFPEngXControl.ZKFPEngX, the ZKFinger ActiveX engine of the desktop USB
// fingerprint sensor, which this machine lacks: an in-memory sensor. A finger is "placed" with
// ZKFPEngX.PlaceFinger(features); every engine that is enrolling takes the press, and after
// EnrollCount presses raises OnEnroll with the template (the features of the last press).
// Templates kept in a cache are matched by equal features.
using System.Collections.Generic;

namespace ZKFPEngXControl
{
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(bool ActionResult, object ATemplate);
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(int AQuality);

    public class ZKFPEngX
    {
        static readonly List<ZKFPEngX> active = new List<ZKFPEngX>();

        /// <summary>Whether a sensor is plugged in; InitEngine returns 2 (no sensor) without one.</summary>
        public static bool SensorAttached = true;

        readonly Dictionary<int, Dictionary<int, string>> caches = new Dictionary<int, Dictionary<int, string>>();
        int nextCache;
        string template = string.Empty;

        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;
        public event IZKFPEngXEvents_OnFeatureInfoEventHandler OnFeatureInfo;

        public string FPEngineVersion { get; set; } = "10";
        public bool Active { get; private set; }
        public int EnrollCount { get; set; } = 3;
        /// <summary>Presses still needed while enrolling.</summary>
        public int EnrollIndex { get; private set; }
        public bool IsRegister { get; private set; }

        public void SetOneToOnePara(int level, int securityLevel) { }

        /// <summary>0 ready, 2 no sensor found.</summary>
        public int InitEngine()
        {
            if (!SensorAttached) return 2;
            Active = true;
            lock (active) if (!active.Contains(this)) active.Add(this);
            return 0;
        }

        public void EndEngine()
        {
            Active = false;
            IsRegister = false;
            lock (active) active.Remove(this);
        }

        public int CreateFPCacheDB()
        {
            caches[++nextCache] = new Dictionary<int, string>();
            return nextCache;
        }

        public void FreeFPCacheDB(int handle) { caches.Remove(handle); }

        public void AddRegTemplateStrToFPCacheDB(int handle, int id, string tmp)
        {
            if (caches.ContainsKey(handle)) caches[handle][id] = tmp;
        }

        public void RemoveRegTemplateFromFPCacheDB(int handle, int id)
        {
            if (caches.ContainsKey(handle)) caches[handle].Remove(id);
        }

        /// <summary>The id of the cached template with the same features, -1 when none matches.</summary>
        public int IdentificationFromStrInFPCacheDB(int handle, string tmp, ref int fid, ref int score)
        {
            if (caches.ContainsKey(handle))
                foreach (var pair in caches[handle])
                    if (pair.Value == tmp)
                    {
                        fid = pair.Key;
                        score = 100;
                        return pair.Key;
                    }
            fid = -1;
            score = 0;
            return -1;
        }

        public void BeginEnroll()
        {
            if (!Active) return;
            IsRegister = true;
            EnrollIndex = EnrollCount;
        }

        public void CancelEnroll()
        {
            IsRegister = false;
        }

        public string GetTemplateAsString() { return template; }

        /// <summary>A finger pressed on the sensor: each enrolling engine takes one press.</summary>
        public static void PlaceFinger(string features)
        {
            List<ZKFPEngX> engines;
            lock (active) engines = new List<ZKFPEngX>(active);
            foreach (var e in engines)
                if (e.IsRegister) e.Press(features);
        }

        void Press(string features)
        {
            OnFeatureInfo?.Invoke(string.IsNullOrEmpty(features) ? 1 : 0);
            if (string.IsNullOrEmpty(features)) return;
            EnrollIndex--;
            if (EnrollIndex > 0) return;
            IsRegister = false;
            template = features;
            OnEnroll?.Invoke(true, features);
        }
    }
}
