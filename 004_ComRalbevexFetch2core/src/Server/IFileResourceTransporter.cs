/*
 * Declares the .NET side of a Java interface through Xamarin.Android binding attributes: each
 * member maps to a Java method by name and JNI signature, and calls on a Java-backed object go
 * through the handler named in the Invoker type. Extending the writer interface puts the send
 * members and the receive, connect and close members on one type, so a single object both writes
 * and reads requests, responses and raw bytes.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core.Server;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core.Server
{
    /// <summary>
    /// The empty second argument gives no connector for the interface itself, and the third names
    /// the Invoker class that wraps Java instances of it.
    /// </summary>
    [Register("com/ralbevex/fetch2core/server/FileResourceTransporter", "", "Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker")]
    public interface IFileResourceTransporter : IFileResourceTransporterWriter
    {
        global::System.IO.Stream? InputStream
        {
            // The JNI signature returns java.io.InputStream, which the binding surfaces as a
            // nullable .NET Stream.
            [global::Android.Runtime.Register("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")] get;
        }

        bool IsClosed
        {
            [global::Android.Runtime.Register("isClosed", "()Z", "GetIsClosedHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")] get;
        }

        global::System.IO.Stream? OutputStream
        {
            [global::Android.Runtime.Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")] get;
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")]
        void Close();

        [global::Android.Runtime.Register("connect", "(Ljava/net/SocketAddress;)V", "GetConnect_Ljava_net_SocketAddress_Handler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")]
        void Connect(global::Java.Net.SocketAddress socketAddress);

        [global::Android.Runtime.Register("readRawBytes", "([BII)I", "GetReadRawBytes_arrayBIIHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")]
        int ReadRawBytes(byte[] byteArray, int offset, int length);

        [global::Android.Runtime.Register("receiveFileRequest", "()Lcom/ralbevex/fetch2core/server/FileRequest;", "GetReceiveFileRequestHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")]
        global::Com.Ralbevex.Fetch2core.Server.FileRequest? ReceiveFileRequest();

        [global::Android.Runtime.Register("receiveFileResponse", "()Lcom/ralbevex/fetch2core/server/FileResponse;", "GetReceiveFileResponseHandler:Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterInvoker, Fetch2CoreBindings.Droid")]
        global::Com.Ralbevex.Fetch2core.Server.FileResponse? ReceiveFileResponse();
    }
}
