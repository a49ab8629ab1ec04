using System;

/// <summary>
/// The JNI entry for a Java method that takes no arguments and returns a long.
/// </summary>
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
