using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: Guid("E64E04BE-2EEC-477A-932D-A3A77D847C8E")]
