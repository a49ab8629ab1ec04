/*
 * Declares the C# binding of a Java data-access interface over DownloadInfo records. Each Register
 * attribute pairs a Java method name with a JNI descriptor and a connector on IDownloadDaoInvoker.
 * Same-named Java overloads (two each of delete, insert and update, three of get) therefore differ
 * only by descriptor. Lookups take an id, an id list, a file, a group, a group plus statuses, one
 * or more statuses, a request identifier or a tag. Single insert returns a Java long (descriptor
 * J), while list insert returns java.util.List projected as IList<Java.Lang.Long>. JNI descriptors
 * erase generics, so list element types come only from these C# declarations.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2;

namespace Com.Ralbevex.Fetch2.Database
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']"
    [Register("com/ralbevex/fetch2/database/DownloadDao", "", "Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker")]
    public partial interface IDownloadDao : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// Read-only, since only a getter is registered, and it binds to Java getAllGroupIds with
        /// descriptor ()Ljava/util/List;. The list is erased at the JNI level, so its elements come
        /// back as boxed Java.Lang.Integer objects rather than C# int. Callers read the numbers
        /// through IntValue(). The same objects can go straight into
        /// Get(IList&lt;Java.Lang.Integer&gt;), whereas GetByGroup takes a plain int.
        /// </summary>
        IList<Java.Lang.Integer> AllGroupIds { [Register ("getAllGroupIds", "()Ljava/util/List;", "GetGetAllGroupIdsHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")] get; }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
        [Register("delete", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "GetDelete_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        void Delete(global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List<com.ralbevex.fetch2.database.DownloadInfo>']]"
        [Register ("delete", "(Ljava/util/List;)V", "GetDelete_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        void Delete (IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='deleteAll' and count(parameter)=0]"
        [Register("deleteAll", "()V", "GetDeleteAllHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        void DeleteAll();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='get' and count(parameter)=0]"
        [Register("get", "()Ljava/util/List;", "GetGetHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("get", "(I)Lcom/ralbevex/fetch2/database/DownloadInfo;", "GetGet_IHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.Database.DownloadInfo Get(int id);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
        [Register ("get", "(Ljava/util/List;)Ljava/util/List;", "GetGet_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get (IList<Java.Lang.Integer> ids);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getByFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getByFile", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "GetGetByFile_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        global::Com.Ralbevex.Fetch2.Database.DownloadInfo GetByFile(string file);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getByGroup' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getByGroup", "(I)Ljava/util/List;", "GetGetByGroup_IHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByGroup(int group);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getByGroupWithStatus' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.List&lt;com.ralbevex.fetch2.Status&gt;']]"
        [Register ("getByGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "GetGetByGroupWithStatus_ILjava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByGroupWithStatus (int group, IList<global::Com.Ralbevex.Fetch2.Status> statuses);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getByStatus' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
        [Register("getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetByStatus_Lcom_ralbevex_fetch2_Status_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus(global::Com.Ralbevex.Fetch2.Status status);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getByStatus' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Status&gt;']]"
        [Register ("getByStatus", "(Ljava/util/List;)Ljava/util/List;", "GetGetByStatus_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus (IList<global::Com.Ralbevex.Fetch2.Status> statuses);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getDownloadsByRequestIdentifier' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("getDownloadsByRequestIdentifier", "(J)Ljava/util/List;", "GetGetDownloadsByRequestIdentifier_JHandler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByRequestIdentifier(long identifier);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getDownloadsByTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;", "GetGetDownloadsByTag_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByTag(string tag);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getPendingDownloadsSorted' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
        [Register("getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetPendingDownloadsSorted(global::Com.Ralbevex.Fetch2.Status status);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='getPendingDownloadsSortedDesc' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
        [Register("getPendingDownloadsSortedDesc", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetPendingDownloadsSortedDesc(global::Com.Ralbevex.Fetch2.Status status);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='insert' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
        [Register("insert", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)J", "GetInsert_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        long Insert(global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='insert' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.database.DownloadInfo&gt;']]"
        [Register ("insert", "(Ljava/util/List;)Ljava/util/List;", "GetInsert_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        IList<Java.Lang.Long> Insert (IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
        [Register("update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "GetUpdate_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        void Update(global::Com.Ralbevex.Fetch2.Database.DownloadInfo download);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']/method[@name='update' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.database.DownloadInfo&gt;']]"
        [Register ("update", "(Ljava/util/List;)V", "GetUpdate_Ljava_util_List_Handler:Com.Ralbevex.Fetch2.Database.IDownloadDaoInvoker, Fetch2Bindings.Droid")]
        void Update (IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList);
    }
}
