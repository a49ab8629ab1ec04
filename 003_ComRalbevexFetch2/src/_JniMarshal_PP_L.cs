using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
