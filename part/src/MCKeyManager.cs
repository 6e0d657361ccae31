/*
 * Wraps a native key-checking object held by raw pointer and exposes its queries as managed
 * methods. The constructor makes an unmanaged ANSI copy of the file name, allocates a 140-byte
 * block and passes both, with the product number, to kg, whose result becomes m_pC. Each query
 * copies its key string to unmanaged ANSI memory, calls a native function with m_pC and that copy,
 * frees the copy, and returns the result. String results are read from the returned
 * null-terminated byte pointer. Dispose frees the file-name copy.
 */
using System;

unsafe public partial class MCKeyManager : IDisposable
{
    /// <summary>
    /// Native object every query is called on; it stays null when the 140-byte allocation returns
    /// null, and that null is passed to each call.
    /// </summary>
    private KeyManager* m_pC;
    /// <summary>
    /// Unmanaged copy of the constructor's file name, freed and nulled by Dispose.
    /// </summary>
    private sbyte* pszFileName;

    public MCKeyManager(string fileName, int thisProduct)
    {
        // A null fileName gives IntPtr.Zero, so pszFileName is then null.
        IntPtr fileName_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(fileName);
        pszFileName = (sbyte*)fileName_ins.ToPointer();

        KeyManager* manager = (KeyManager*)@new(140u);
        // Set only after kg returns, so the finally block deletes the raw block only when kg
        // throws; on success the block is not deleted here.
        bool constructed = false;
        try
        {
            // The null check keeps kg from being called on a failed allocation.
            m_pC = manager != null ? kg(manager, pszFileName, thisProduct) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(manager);
        }
    }

    private void ReleaseFileName()
    {
        sbyte* spointer = pszFileName;
        if (spointer != null)
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)spointer);
    }

    public bool neverExpires(string key)
    {
        // The key copy lives only for the native call and is freed right after it.
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qi(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool trialHasExpired(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qh(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool subscriptionHasExpired(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qh(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool versionIsNewerThanKeyAllows(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qg(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool enabledForThisProduct(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qf(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool keyIsFull(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qe(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool IsKeyValid(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qc(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public bool canOverwriteDemo(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        bool tret_ = qd(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        return tret_;
    }

    public string GetStoredKey()
    {
        // new String(sbyte*) reads bytes up to the first zero and decodes them with the system
        // default ANSI code page; a null pointer gives an empty string.
        sbyte* tret_ = qb(m_pC);

        String returnData = new String(tret_);
        return returnData;
    }

    public string GetExpirationDate(string key)
    {
        IntPtr key_ins = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(key);
        sbyte* key_ = (sbyte*)key_ins.ToPointer();

        sbyte* tret_ = qa(m_pC, key_);

        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)key_);
        String returnData = new String(tret_);
        return returnData;
    }

    public string Message()
    {
        sbyte* tret_ = pz(m_pC);

        String returnData = new String(tret_);
        return returnData;
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
        // The file-name copy is freed only on the disposing path.
        if (disposing)
        {
            sbyte* spointer = pszFileName;
            if (spointer != null)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)spointer);
                // Nulling the pointer makes a second Dispose call a no-op.
                pszFileName = null;
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Tells the garbage collector not to run a finalizer for this object, since disposal has
        // already run.
        System.GC.SuppressFinalize(this);
    }
    #endregion
}
