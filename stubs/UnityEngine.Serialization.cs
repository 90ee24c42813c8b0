// Stand-in for the Unity engine's UnityEngine.Serialization.
namespace UnityEngine.Serialization;

public class FormerlySerializedAsAttribute : System.Attribute { }
