// Stand-in for Xbox Live's GamerServices, which MonoGame does not have: a sign-in and store
// service that is not rebuilt here. Nobody signs in, the store never opens, and the game stays in
// trial mode unless a test's own call sets SimulateTrialMode to false. The storage selector hands
// out the stand-in StorageDevice at once.
using System;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        private static bool simulateTrialMode = true;

        /// <summary>
        /// The purchase check: trial (unpaid) unless a test sets SimulateTrialMode to false.
        /// </summary>
        public static bool IsTrialMode { get { return simulateTrialMode; } }

        public static bool SimulateTrialMode
        {
            get { return simulateTrialMode; }
            set { simulateTrialMode = value; }
        }

        public static bool IsVisible { get { return false; } }

        /// <summary>
        /// There is no sign-in service, so nobody signs in.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        /// <summary>
        /// There is no store; trial mode never ends here.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            IAsyncResult result = new CompletedResult(state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new StorageDevice();
        }

        private class CompletedResult : IAsyncResult
        {
            private readonly object state;

            public CompletedResult(object state)
            {
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers { get { return signedInGamers; } }
    }

    /// <summary>
    /// One slot a pad; null while nobody is signed in on it.
    /// </summary>
    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
            set { gamers[(int)index] = value; }
        }
    }

    public class SignedInGamer : Gamer
    {
        private readonly GamerPrivileges privileges = new GamerPrivileges();

        public bool IsSignedInToLive { get; set; }

        public GamerPrivileges Privileges { get { return privileges; } }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; set; }
    }
}
