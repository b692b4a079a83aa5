using RAPIWrapper;

/// <summary>
/// The native half of the remote API object: it opens and closes the session with the unit
/// through the desktop's remote API.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Starts the session with the unit; 0 when the unit answers, else the remote API's error.
    /// </summary>
    internal static unsafe int mgnCRemoteAPI_Initialize(mgnCCommAPI* pThis, sbyte* p_host)
    {
        int result = RemoteApi.CeRapiInitEx();
        pThis->m_connected = result == 0 ? 1 : 0;
        return result;
    }

    internal static unsafe void mgnCRemoteAPI_Terminate(mgnCCommAPI* pThis)
    {
        mgnCRemoteAPI_CloseConnection(pThis);
    }

    /// <summary>
    /// Returns 1 when a session with the unit is open, 0 when none could be opened; p_error gets
    /// the remote API's error, 0 when the session is open.
    /// </summary>
    internal static unsafe uint mgnCRemoteAPI_OpenConnection(mgnCCommAPI* pThis, sbyte* p_lpszConnectionString, uint* p_error)
    {
        *p_error = 0;
        if (pThis->m_connected == 0)
        {
            *p_error = (uint)mgnCRemoteAPI_Initialize(pThis, p_lpszConnectionString);
        }
        return (uint)pThis->m_connected;
    }

    internal static unsafe void mgnCRemoteAPI_CloseConnection(mgnCCommAPI* pThis)
    {
        if (pThis->m_connected != 0)
        {
            RemoteApi.CeRapiUninit();
            pThis->m_connected = 0;
        }
    }
}
