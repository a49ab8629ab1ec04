/*
 * Declares the binding for the Java interface that holds the send side: request objects, response
 * objects and raw byte ranges, each mapped by Register to a Java method and to a handler in this
 * interface's Invoker.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core.Server;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core.Server
{
    /// <summary>
    /// Implementers must be Java peers through IJavaObject and IJavaPeerable, and they are also
    /// disposable.
    /// </summary>
    [Register("com/ralbevex/fetch2core/server/FileResourceTransporterWriter", "", "Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriterInvoker")]
    public interface IFileResourceTransporterWriter : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.Register("sendFileRequest", "(Lcom/ralbevex/fetch2core/server/FileRequest;)V", "GetSendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_Handler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriterInvoker, Fetch2CoreBindings.Droid")]
        void SendFileRequest(global::Com.Ralbevex.Fetch2core.Server.FileRequest? fileRequest);

        [global::Android.Runtime.Register("sendFileResponse", "(Lcom/ralbevex/fetch2core/server/FileResponse;)V", "GetSendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_Handler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriterInvoker, Fetch2CoreBindings.Droid")]
        void SendFileResponse(global::Com.Ralbevex.Fetch2core.Server.FileResponse? fileResponse);

        /// <summary>
        /// Signature ([BII)V takes the byte array with an int offset and an int length, and returns
        /// nothing.
        /// </summary>
        [global::Android.Runtime.Register("sendRawBytes", "([BII)V", "GetSendRawBytes_arrayBIIHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriterInvoker, Fetch2CoreBindings.Droid")]
        void SendRawBytes(byte[] byteArray, int offset, int length);
    }
}
