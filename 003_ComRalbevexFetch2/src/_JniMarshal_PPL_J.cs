using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference and returns a long.
/// </summary>
internal delegate long _JniMarshal_PPL_J (IntPtr jnienv, IntPtr klass, IntPtr p0);
