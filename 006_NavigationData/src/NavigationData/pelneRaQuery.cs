using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NavigationData
{
    public partial class pelneRaQuery : IDisposable
    {
        private unsafe 
        belnotiaCUdsQuery* m_pQuery;

        private void FinalizeQuery()
        {
            unmanagedOnly();
        }

        /// <summary>
        /// safe cast to the underlying unmanaged query structure
        /// </summary>
        public unsafe 
        belnotiaCUdsQuery* UDS()
        {
            return m_pQuery;
        }

        /// <summary>
        /// Indicates whether the string expression of a query is syntactically correct and can be prepared.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public unsafe bool Parse(){
            return Module1.Parse(m_pQuery);
        }

        /// <summary>
        ///   Restores the filter to its original content.
        /// </summary>
        public unsafe void RevertFilter(){
            Module1.RevertFilter(m_pQuery);
        }

        /// <summary>
        ///   sets a pivot to the query for the parsing process.
        /// </summary>
        public unsafe void SetPivot(pelneRaPivot pivot){
            // Passes the pivot's native pointer, which is null while the pivot holds no native
            // object.
            Module1.SetPivot(m_pQuery, pivot.UDS());
        }


        /// <summary>
        ///   returns or sets the parameters inside the query.
        /// </summary>
        /// <param name="val">The name of the parameter within the query</param>
        /// <returns>The value of the named parameter.</returns>
        [IndexerName("ParameterIndexer")]
        public object this[string val]{
            get{
                // Starts as null, so the getter returns null unless GetParameter assigns it
                // through the ref argument.
                object locObj = null;
                locObj = null;
                this.GetParameter<object>(val,ref locObj);
                return locObj;
            }
            set{
                // The value is forwarded as object under the parameter name given to the indexer.
                this.SetParameter<object>(val, value);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
        // Both paths end in unmanagedOnly. The explicit path goes through FinalizeQuery.
        if (b) { FinalizeQuery(); }
        else
        {
            unmanagedOnly();
        }
        }

        ~pelneRaQuery() { this.Dispose(false); }

        /// <summary>
        /// Suppressing finalization after explicit disposal keeps the native query from being
        /// released twice.
        /// </summary>
        public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); }
    }
}
