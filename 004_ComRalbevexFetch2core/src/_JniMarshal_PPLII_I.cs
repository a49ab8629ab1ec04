using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an int, an int and returns an int.
/// </summary>
internal delegate int _JniMarshal_PPLII_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
