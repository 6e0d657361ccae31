// Stand-in for the native half of MCKeyManager (the licence server whose code is not in the
// project). It always refuses: no key is valid, no key is stored, every trial and subscription
// has expired, and the message says the key is not valid. It makes no key and has no way around it.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native licence class that MCKeyManager points to; the stand-in keeps no state in it.
/// </summary>
public struct KeyManager
{
}

unsafe public partial class MCKeyManager
{
    private static readonly sbyte* notValidMessage = (sbyte*)Marshal.StringToHGlobalAnsi("The license key is not valid.").ToPointer();

    private static void* @new(uint size)
    {
        return Marshal.AllocHGlobal((int)size).ToPointer();
    }

    private static void delete(void* pointer)
    {
        Marshal.FreeHGlobal((IntPtr)pointer);
    }

    private static KeyManager* kg(KeyManager* manager, sbyte* fileName, int product)
    {
        return manager;
    }

    // Expiration date of a key: none, since no key is valid.
    private static sbyte* qa(KeyManager* manager, sbyte* key)
    {
        return null;
    }

    // Stored key: none is stored.
    private static sbyte* qb(KeyManager* manager)
    {
        return null;
    }

    // IsKeyValid
    private static bool qc(KeyManager* manager, sbyte* key)
    {
        return false;
    }

    // canOverwriteDemo
    private static bool qd(KeyManager* manager, sbyte* key)
    {
        return false;
    }

    // keyIsFull
    private static bool qe(KeyManager* manager, sbyte* key)
    {
        return false;
    }

    // enabledForThisProduct
    private static bool qf(KeyManager* manager, sbyte* key)
    {
        return false;
    }

    // versionIsNewerThanKeyAllows
    private static bool qg(KeyManager* manager, sbyte* key)
    {
        return true;
    }

    // trialHasExpired / subscriptionHasExpired
    private static bool qh(KeyManager* manager, sbyte* key)
    {
        return true;
    }

    // neverExpires
    private static bool qi(KeyManager* manager, sbyte* key)
    {
        return false;
    }

    // Message
    private static sbyte* pz(KeyManager* manager)
    {
        return notValidMessage;
    }
}
