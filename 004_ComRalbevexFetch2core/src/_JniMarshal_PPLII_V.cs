using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an int, an int and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
