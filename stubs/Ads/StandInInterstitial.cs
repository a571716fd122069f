// Shared by the ad SDK stand-ins in this folder (not an SDK itself): one interstitial slot of a network that
// prints what is asked of it. A load fills the slot once the network is initialized; a show uses it up.
using UnityEngine;

internal sealed class StandInInterstitial
{
    readonly string network;
    bool initialized, loaded;

    internal StandInInterstitial(string network, bool initialized = false)
    {
        this.network = network;
        this.initialized = initialized;
    }

    internal bool Loaded
    {
        get { return loaded; }
    }

    internal void Init()
    {
        initialized = true;
        Debug.Log(network + ": initialized");
    }

    internal bool Load()
    {
        Debug.Log(network + ": interstitial requested");
        loaded = initialized;
        return loaded;
    }

    internal void Show()
    {
        Debug.Log(network + (loaded ? ": interstitial shown" : ": no interstitial to show"));
        loaded = false;
    }
}
