using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading;

namespace NavigationData
{
  /// <summary>
  /// A databse context object safe wrapper around CUdsContext C++ object.
  /// </summary>
  public partial class pelneRaContextBase : IDisposable
  {
    /// <summary>
    /// Notification handler consumable. To be used with the pelneRaContextBase.OnNotify event, to
    /// handle notifications raised by context objects.
    /// </summary>
    /// <param name="context">[in] Reference to the pelneRaContextBase object that raised the notification.</param>
    /// <param name="nc">[in] A pelneRaNotification object that provides information about the event.</param>
    /// <param name="source">[in] Reference to the managed object the notification is about.</param>
    public delegate belnotiaHandlerResponse    UDSNotificationHandler(object context, pelneRaNotification nc, pelneRaObjectBaseRoot source);

#pragma warning disable 0414
    /// <summary>
    /// Owned native context. Only unmanagedOnly deletes it, and it sets the field to null so later
    /// calls see null.
    /// </summary>
    private 
    unsafe 
#pragma warning restore 0414
    belnotiaCUdsContext* m_pCtxt;
#pragma warning disable 0414
    /// <summary>
    /// Native event handler registered with m_pCtxt. It must be released from the context before
    /// either of them is deleted.
    /// </summary>
    private 
    unsafe 
#pragma warning restore 0414
    pelneRaEventHandler* m_pHandler;


    /// <summary>
    /// The finalizer thread method. Waits for all pending finalizers and then signals the
    /// event passed in.
    /// </summary>
    public static void FinalizerThread(Object stateInfo)
    {
      // Blocks until the finalizer queue is drained. It runs on a pool thread so that the caller
      // can put a time limit on the wait.
      System.GC.WaitForPendingFinalizers();
      ((AutoResetEvent)stateInfo).Set();
    }

    /// <summary>
    /// Event queue for managed notifications.
    /// </summary>
    private UDSNotificationHandler m_eventQueue;

    /// <summary>
    /// Changable event to be called by the context object in order to notify the application about a change in the context. 
    /// </summary>
    public event UDSNotificationHandler OnNotify {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        // handler while combining delegates.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{
        m_eventQueue =  (UDSNotificationHandler)Delegate.Combine(m_eventQueue,value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{
        m_eventQueue =  (UDSNotificationHandler)Delegate.Remove(m_eventQueue,value);
    }}

    protected belnotiaHandlerResponse raise_OnNotify(object value0, pelneRaNotification value1, pelneRaObjectBaseRoot value2)
    {
      UDSNotificationHandler ev = null;
      // Copying the field to a local means a concurrent remove cannot null the delegate between
      // the check and the call. With several handlers, the caller gets the last handler's return
      // value.
      ev = m_eventQueue;
      if (ev != null)
        return ev( value0, value1, value2);
      else return belnotiaHandlerResponse.Success;
    }

    /// <summary>
    /// Causes an notification to be sent to this context object.
    /// </summary>
    /// <param name="nc">[in] The notification class describing the event</param>
    /// <param name="source">[in] The source of the notification within the context.</param>
    /// <returns>Returns the belnotiaHandlerResponse of the registered event handlers, or
    /// belnotiaHandlerResponse.Success if no event handler is registered.</returns>
    /// <remarks>Don't be confused: this method calls the event handlers, instead of raising
    /// a notification. This method is to be called if a context object has to raise a notification itself.</remarks>
    public belnotiaHandlerResponse RaiseNotification(pelneRaNotification nc, pelneRaObjectBaseRoot source)
    {
      return raise_OnNotify(this, nc, source);
    }

    /// <summary>
    /// Executes the actual finalization on explicite Dispose calls.
    /// </summary>
    private void FinalizeContext()
    {
        // Collect and run pending finalizers first, so that other wrappers found by the GC release
        // their native objects while this context still exists.
        AutoResetEvent autoEvent = new AutoResetEvent(false);
      System.GC.Collect();

      ThreadPool.QueueUserWorkItem(new WaitCallback(pelneRaContextBase.FinalizerThread),autoEvent);
      // Waits at most 1500 ms. If the finalizers take longer, the context is torn down anyway.
      autoEvent.WaitOne(1500, false);

        unmanagedOnly();
    }

        unsafe private void unmanagedOnly()
        {
            if (m_pCtxt != null)
            {
                if (m_pHandler != null)
                {
                    // Order matters: unregister the handler from the context, delete the handler,
                    // then delete the context.
                    Module1.cs_belnotiaCUdsContext_ReleaseHandler(((belnotiaBCUdsContext*)(this.m_pCtxt)), (belnotiaBCUdsEventHandler*)(this.m_pHandler));
                    pelneRaEventHandler* mpHandler = this.m_pHandler;
                    if (mpHandler != null) Module1.DeleteEventHandler(mpHandler, 1u);
                    // Both pointers are nulled, so a repeated call does nothing.
                    this.m_pHandler = null;
                }

                belnotiaCUdsContext* mpCtxt = this.m_pCtxt;
                if (mpCtxt != null) Module1.DeleteUdsContext(mpCtxt, 1u);
                this.m_pCtxt = null;
            }

        }

    public void Open(string strDbName, string strLayout, int kbBufferPool, int flags, string strPwd, [MarshalAs(UnmanagedType.U1)] bool bRemote, string strHost, string strConn)
    {
      // Delegates to the full overload with an empty catalog.
      this.Open("",strDbName,strLayout,kbBufferPool,flags,strPwd,bRemote,strHost,strConn);
    }

    public void Open(string strCatalog, string strDbName, string strLayout, int kbBufferPool, int flags)
    {
      // Opens locally, with empty password, host and connection strings.
      this.Open(strCatalog,strDbName,strLayout,kbBufferPool,flags,"",false,"","");
    }

    public void CreateObject(pelneRaObjectBaseRoot obj){
      obj.Create(this);
    }

    public 
    unsafe 
    void Flush(){
      if (m_pCtxt != null) Module1.cs_belnotiaCUdsContext_Flush((belnotiaBCUdsContext*)m_pCtxt);
    }

    public unsafe belnotiaCUdsContext* UDS()
    {
      return m_pCtxt;
    }

    public unsafe void BeginTrans(){
      int nRet = Module1.cs_belnotiaCUdsContext_Begin((belnotiaBCUdsContext*)m_pCtxt);  
      // Negative return codes are turned into exceptions by manageUDSException. Zero or positive
      // values are not treated as errors.
      if (nRet < 0) Module1.manageUDSException(nRet);
    }

    public unsafe void Commit(){
      int nRet = Module1.cs_belnotiaCUdsContext_Commit((belnotiaBCUdsContext*)m_pCtxt);
      if (nRet < 0) Module1.manageUDSException(nRet);
    }

    public unsafe void Abort(){
      int nRet = Module1.cs_belnotiaCUdsContext_Abort((belnotiaBCUdsContext*)m_pCtxt);
      if (nRet < 0) Module1.manageUDSException(nRet);
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsInTransaction(){
      return (Module1.cs_belnotiaCUdsContext_IsInTransaction((belnotiaBCUdsContext*)m_pCtxt));
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsOpened(){
      // A null context reports false without calling into native code.
      return ((m_pCtxt == null )? false : Module1.cs_belnotiaCUdsContext_Opened((belnotiaBCUdsContext*)m_pCtxt));
    }

    public unsafe void Terminate(){
      if (m_pCtxt != null) Module1.cs_belnotiaCUdsContext_UDSTerminate((belnotiaBCUdsContext*)m_pCtxt);
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public static 
    unsafe 
    bool IsObjectInCollection(pelneRaObjectBaseRoot obj, int collType, [MarshalAs(UnmanagedType.U1)] bool bAvoidTransition)
    {
      int ret = Module1.UDSIsObjectInCollection((obj.GetRecord()),
              collType,
              bAvoidTransition);
      // Negative codes raise an exception. 0 means the object is in the collection, and any
      // positive value means it is not.
      if (ret < 0) Module1.manageUDSException(ret);
      return (ret == 0);
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public static bool IsObjectInCollection(pelneRaObjectBaseRoot obj, int collType)
    {
      // bAvoidTransition defaults to true.
      return IsObjectInCollection(obj,collType,true);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
         // Only explicit disposal forces a collection and waits for finalizers. The finalizer path
         // just frees the native objects, because it must not touch other managed objects.
         if (b) { FinalizeContext(); } 
        else
        {
            unmanagedOnly();
        }
    }

    ~pelneRaContextBase() { this.Dispose(false); }

    /// <summary>
    /// Suppressing finalization after explicit disposal keeps the finalizer from running the
    /// release again.
    /// </summary>
    public void Dispose() { this.Dispose(true);  GC.SuppressFinalize(this);}
  }
}
