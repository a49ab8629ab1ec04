/*
 * Binds a Java processor interface that is generic in T on the Java side, as JavaTypeParameters
 * records, but non-generic in C#, so no member here mentions T. It is closeable through
 * Java.IO.ICloseable and offers Start, Stop, Pause and Resume alongside IsStopped and IsPaused
 * getters. It also has two read-write settings, a download concurrency limit and a global
 * NetworkType, and two back-off calls, ResetBackOffTime and SendBackOffResetSignal. Every method
 * declared here takes no arguments and returns void.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;
using Java.IO;

namespace Com.Ralbevex.Fetch2.Helper
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']"
    [Register("com/ralbevex/fetch2/helper/PriorityListProcessor", "", "Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public partial interface IPriorityListProcessor : ICloseable
    {

        int DownloadConcurrentLimit {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='getDownloadConcurrentLimit' and count(parameter)=0]"
            [Register("getDownloadConcurrentLimit", "()I", "GetGetDownloadConcurrentLimitHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='setDownloadConcurrentLimit' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("setDownloadConcurrentLimit", "(I)V", "GetSetDownloadConcurrentLimit_IHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] set;
        }

        // Read-write, and both descriptors use the object reference
        // Lcom/ralbevex/fetch2/NetworkType;. The value therefore crosses JNI as a Java object
        // rather than a primitive int, typed in C# as the bound NetworkType from
        // Com.Ralbevex.Fetch2.
        NetworkType GlobalNetworkType {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='getGlobalNetworkType' and count(parameter)=0]"
            [Register("getGlobalNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "GetGetGlobalNetworkTypeHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] get;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='setGlobalNetworkType' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.NetworkType']]"
            [Register("setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)V", "GetSetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_Handler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] set;
        }

        // Read-only boolean bound to isPaused ()Z. No setter is registered, so C# code cannot
        // assign it and acts on the processor only through the parameterless methods below.
        bool IsPaused {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='isPaused' and count(parameter)=0]"
            [Register("isPaused", "()Z", "GetIsPausedHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] get;
        }

        // Read-only, bound to isStopped ()Z. It is a separate getter from IsPaused, so checking
        // both takes two Java calls.
        bool IsStopped {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='isStopped' and count(parameter)=0]"
            [Register("isStopped", "()Z", "GetIsStoppedHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")] get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='pause' and count(parameter)=0]"
        [Register("pause", "()V", "GetPauseHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void Pause();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='resetBackOffTime' and count(parameter)=0]"
        [Register("resetBackOffTime", "()V", "GetResetBackOffTimeHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void ResetBackOffTime();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='resume' and count(parameter)=0]"
        [Register("resume", "()V", "GetResumeHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void Resume();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='sendBackOffResetSignal' and count(parameter)=0]"
        [Register("sendBackOffResetSignal", "()V", "GetSendBackOffResetSignalHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void SendBackOffResetSignal();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='start' and count(parameter)=0]"
        [Register("start", "()V", "GetStartHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void Start();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/interface[@name='PriorityListProcessor']/method[@name='stop' and count(parameter)=0]"
        [Register("stop", "()V", "GetStopHandler:Com.Ralbevex.Fetch2.Helper.IPriorityListProcessorInvoker, Fetch2Bindings.Droid")]
        void Stop();
    }
}
