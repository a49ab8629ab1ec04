using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns no value.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
