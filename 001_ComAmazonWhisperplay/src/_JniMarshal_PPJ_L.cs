using System;

/// <summary>
/// The JNI entry for a Java method that takes a long and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
