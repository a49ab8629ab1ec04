using System;

/// <summary>
/// The JNI entry for a Java method that takes an int and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
