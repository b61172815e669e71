// Stand-in for devDept Eyeshot: namespaces the project imports that hold nothing it uses yet.
namespace devDept.Eyeshot.Labels { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.UserStrings { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Trackball { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Sketch { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Rendered { internal static class NamespaceMarker { } }
namespace devDept.Eyeshot.Completion { internal static class NamespaceMarker { } }
namespace devDept.Geometry.Fonts { internal static class NamespaceMarker { } }
namespace devDept.CadSupport.FileManager { internal static class NamespaceMarker { } }
namespace devDept.CadSupport.Dwg.Objects { internal static class NamespaceMarker { } }
namespace devDept.CadSupport.DXFLibrary { internal static class NamespaceMarker { } }
namespace devDept { internal static class NamespaceMarker { } }
