using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns a double.
/// </summary>
internal delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
