using System.Runtime.InteropServices;

/// <summary>
/// Mesh data of a loaded model.
/// </summary>
public sealed class MeshData
{
}

/// <summary>
/// Three floats in the order the engine reads and writes them.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct Vector3
{
    public float X;
    public float Y;
    public float Z;
}

/// <summary>
/// The axis a RotateObject call turns about.
/// </summary>
public enum Axis
{
    X,
    Y,
    Z
}

public enum ActionMode
{
    Visible
}

public enum ActionTarget
{
    Visible
}

public enum ModelStateFlags
{
}

public enum EffectOption
{
}

public enum LightState
{
}
