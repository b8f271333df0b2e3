// Stand-in: Aliyun's OSS SDK and the TWAIN toolkit are not served by the package registry here.
// The forms only name their namespaces in using directives and call none of their members,
// so the four namespaces are declared empty.
namespace Aliyun.OSS { }
namespace Aliyun.OSS.Util { }
namespace TWAINWorkingGroup { }
namespace TWAINWorkingGroup.Sample { }
