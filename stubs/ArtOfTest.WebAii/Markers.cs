// Stand-in markers: namespaces of the framework that src/ imports and calls nothing from.
namespace ArtOfTest.WebAii.Win32 { public class Win32Marker { } }
namespace ArtOfTest.WebAii.Win32.UIA { public class UIAMarker { } }
namespace ArtOfTest.WebAii.Controls.Wpf { public class WpfMarker { } }
namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts { public class HtmlAssertsMarker { } }
namespace ArtOfTest.WebAii.Browsers.BrowserExtensions.FireFox { public class FireFoxMarker { } }
namespace ArtOfTest.WebAii.Design.Execution { public class ExecutionMarker { } }
namespace ArtOfTest.Common.UnitTesting { public class UnitTestingMarker { } }
namespace ArtOfTest.Data { public class DataMarker { } }
namespace ArtOfTest.Data.Providers.Excel { public class ExcelMarker { } }
