using System.Runtime.CompilerServices;

// The NFC header and block formatters are internal; the tests reach them.
[assembly: InternalsVisibleTo("DeviceManagerAdmin.Tests")]
