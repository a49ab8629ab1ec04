using System;

/// <summary>
/// The JNI entry for a Java method that takes a boolean and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
