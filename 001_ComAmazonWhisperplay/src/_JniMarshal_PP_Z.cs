using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns a boolean.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
