using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns an int.
/// </summary>
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
