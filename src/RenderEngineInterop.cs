/*
 * Exposes the native rendering library's exports as managed methods, so the rest of the assembly
 * can start a view on a window handle, drive update and render calls, and create, query, edit and
 * save meshes, objects, lights, textures, effects, cameras and scene files. The class keeps no
 * fields, and every method goes straight through platform invoke, so all state, handle lifetimes
 * and call-order rules live on the native side. Handles cross as IntPtr values that managed code
 * never dereferences. Text crosses as single-byte ANSI strings, and MarshalAs attributes give
 * booleans and several enums an explicit native size.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The class has no instance members, and every declaration is internal, so only this assembly can
/// call into the library. The runtime finds and loads the library the first time any of these
/// methods is called, and a missing file throws DllNotFoundException at that call. Each export is
/// bound lazily, so a missing entry point throws EntryPointNotFoundException only when that
/// particular method is first called.
/// </summary>
public sealed class RenderEngineInterop
{
	/// <summary>
	/// Every declaration binds through EntryPoint rather than its own name, so a managed method can
	/// be renamed freely, but the EntryPoint text must match the export exactly. Arguments are
	/// matched by position, not by name, so their order and types must stay as the export expects.
	/// Here the window handle and the four ints are passed by value.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GInitialize", CharSet = CharSet.Ansi)]
	internal static extern void InitializeEngine(IntPtr window, int x, int y, int width, int height);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetRender", CharSet = CharSet.Ansi)]
	internal static extern void SetRenderer();

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GClose", CharSet = CharSet.Ansi)]
	internal static extern void CloseEngine();

	/// <summary>
	/// The return type is double, so the marshaler reads the native result as a 64-bit
	/// floating-point value. The argument is an opaque pointer passed through unchanged.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GResizeView", CharSet = CharSet.Ansi)]
	internal static extern double ResizeView(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GUpdate", CharSet = CharSet.Ansi)]
	internal static extern void UpdateEngine();

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GRender", CharSet = CharSet.Ansi)]
	internal static extern void RenderFrame();

	/// <summary>
	/// With BestFitMapping off and ThrowOnUnmappableChar on, a path containing a character the
	/// current ANSI code page cannot represent throws before the native call runs. It is not
	/// silently replaced by a look-alike or '?'. The string is copied into a temporary
	/// null-terminated buffer that is freed when the call returns, so native code cannot rely on
	/// that pointer afterwards.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GLoadMesh", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern IntPtr LoadMesh([MarshalAs(UnmanagedType.LPStr)] string path);

	/// <summary>
	/// This binds to a different export from ResizeView above, takes three ints and returns
	/// nothing. The two are not overloads of one call.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GResize", CharSet = CharSet.Ansi)]
	internal static extern void ResizeViewport(IntPtr p0, int p1, int p2, int p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectCount", CharSet = CharSet.Ansi)]
	internal static extern int GetObjectCount();

	/// <summary>
	/// StdCall is written out here, but it matches the platform default that the other declarations
	/// use on Windows, so the calls are made the same way. The last argument is a raw address: the
	/// marshaler neither allocates memory for it nor checks its size.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectImage", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	internal static extern void GetObjectImage(IntPtr p0, int p1, IntPtr p2);

	/// <summary>
	/// The name follows the same ANSI rules as LoadMesh. The returned IntPtr is opaque, and nothing
	/// here checks it, so callers decide how to treat a zero result.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectByName", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern IntPtr GetObjectByName([MarshalAs(UnmanagedType.LPStr)] string p0);

	/// <summary>
	/// MarshalAs U1 sends the bool as one byte, 1 for true and 0 for false, instead of the default
	/// four-byte Win32 BOOL. Every bool parameter in this class carries the same attribute, and
	/// removing it would send a four-byte value.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GMoveCamera", CharSet = CharSet.Ansi)]
	internal static extern void MoveCamera(float p0, float p1, float p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GRotateCamera", CharSet = CharSet.Ansi)]
	internal static extern void RotateCamera(float p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Each out int is passed as the address of the caller's variable, and the native side writes
	/// into it. The int return value is handed back unchanged for the caller to interpret.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetImageInfoFromFile", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int GetImageInfoFromFile([MarshalAs(UnmanagedType.LPStr)] string p0, out int p1, out int p2, out int p3);

	/// <summary>
	/// The final IntPtr is a destination address. The caller must supply memory large enough for
	/// whatever the native side writes, for example from Marshal.AllocHGlobal, and keep it valid
	/// for the whole call. The marshaler does no allocation or bounds check.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GLoadImageDataFromFile", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int LoadImageDataFromFile([MarshalAs(UnmanagedType.LPStr)] string p0, int p1, int p2, int p3, IntPtr p4);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelCount", CharSet = CharSet.Ansi)]
	internal static extern int GetModelCount();

	/// <summary>
	/// The name comes back as a raw IntPtr, not a string, so the marshaler neither copies nor frees
	/// it. The caller reads the text with Marshal.PtrToStringAnsi, and no managed code here
	/// releases the native buffer. The other name getters that return IntPtr follow the same rule.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelName", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetModelName(int p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelNameByPointer", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetModelNameByPointer(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelEffectName", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetModelEffectName(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelTextureName", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetModelTextureName(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectNameByPointer", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetObjectNameByPointer(IntPtr p0);

	/// <summary>
	/// The handle goes in as an opaque pointer and the count comes back as a plain int. Nothing on
	/// the managed side checks its range.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetFrameCount", CharSet = CharSet.Ansi)]
	internal static extern int GetFrameCount(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GPlayAnimationFrame", CharSet = CharSet.Ansi)]
	internal static extern void PlayAnimationFrame(IntPtr p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Both planes are written through out pointers to the caller's floats in a single call.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetNearAndFarPlane", CharSet = CharSet.Ansi)]
	internal static extern void GetNearAndFarPlane(out float p0, out float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetProjection", CharSet = CharSet.Ansi)]
	internal static extern void SetProjection(float p0, float p1, float p2, float p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetOrthographicProjection", CharSet = CharSet.Ansi)]
	internal static extern void SetOrthographicProjection(float p0, float p1, float p2, float p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetCameraState", CharSet = CharSet.Ansi)]
	internal static extern void SetCameraState(uint p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSelectModel", CharSet = CharSet.Ansi)]
	internal static extern IntPtr SelectModel(int p0, int p1, int p2, int p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GDeleteModel", CharSet = CharSet.Ansi)]
	internal static extern void DeleteModel(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSaveObject", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SaveObject([MarshalAs(UnmanagedType.LPStr)] string p0, IntPtr p1);

	/// <summary>
	/// An IntPtr array is blittable, so it is pinned and passed as a pointer to its first element.
	/// No length crosses with it, so the native side learns how many entries to read only from the
	/// other arguments, and the array must hold at least that many.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSaveObjectList", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SaveObjectList([MarshalAs(UnmanagedType.LPStr)] string p0, int p1, IntPtr[] p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GCreateSceneFile", CharSet = CharSet.Ansi)]
	internal static extern IntPtr CreateSceneFile();

	/// <summary>
	/// The scene setters for objects, lights and cameras pass their IntPtr arrays the same way:
	/// pinned, with no length attached. The first argument is the opaque scene pointer.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneObjects", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneObjects(IntPtr p0, int p1, IntPtr[] p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneLights", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneLights(IntPtr p0, int p1, IntPtr[] p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneCameras", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneCameras(IntPtr p0, int p1, IntPtr[] p2);

	/// <summary>
	/// A ref Vector3 passes the address of the caller's struct, so the native side can both read it
	/// and fill it in. The matching setter below takes the vectors by value, which copies each
	/// struct into the call.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneCameraDefaultData", CharSet = CharSet.Ansi)]
	internal static extern void GetSceneCameraDefaultData(IntPtr p0, ref Vector3 p1, ref Vector3 p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneCameraDefaultData", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneCameraDefaultData(IntPtr p0, Vector3 p1, Vector3 p2);

	/// <summary>
	/// The string array is marshaled as a native array of pointers. Each pointer refers to a
	/// temporary ANSI copy of one element, and all of them are released after the call, so the
	/// native side must copy any name it keeps.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneTextures", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneTextures(IntPtr p0, int p1, [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] string[] p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSaveScene", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SaveScene(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneTexture", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetSceneTexture(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneObject", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetSceneObject(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneLight", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetSceneLight(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneCamera", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetSceneCamera(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneCamerasCount", CharSet = CharSet.Ansi)]
	internal static extern int GetSceneCamerasCount(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneLightsCount", CharSet = CharSet.Ansi)]
	internal static extern int GetSceneLightsCount(IntPtr p0);

	/// <summary>
	/// The float and DWORD option pairs differ only in the value's type. A uint carries all 32 bits
	/// unchanged, so values above int.MaxValue survive a set followed by a get.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneOptionFloat", CharSet = CharSet.Ansi)]
	internal static extern float GetSceneOptionFloat(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneOptionDWORD", CharSet = CharSet.Ansi)]
	internal static extern uint GetSceneOptionDWORD(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneOptionFloat", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneOptionFloat(IntPtr p0, int p1, float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetSceneOptionDWORD", CharSet = CharSet.Ansi)]
	internal static extern void SetSceneOptionDWORD(IntPtr p0, int p1, uint p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GCloseSceneFile", CharSet = CharSet.Ansi)]
	internal static extern void CloseSceneFile(IntPtr p0);

	/// <summary>
	/// The scene pointer and path go in, and the two ints come back through out pointers. The path
	/// follows the same unmappable-character rule as the other ANSI strings.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GLoadScene", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void LoadScene(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1, out int p2, out int p3);

	/// <summary>
	/// This binds to the export with the trailing 2 in its name. Four floats come back through out
	/// pointers, and the final IntPtr is a caller-supplied address the marshaler does not
	/// size-check.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetMaterial2", CharSet = CharSet.Ansi)]
	internal static extern void GetMaterial(int p0, out float p1, out float p2, out float p3, out float p4, IntPtr p5);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetMaterial2", CharSet = CharSet.Ansi)]
	internal static extern void SetMaterial(int p0, float p1, float p2, float p3, float p4, IntPtr p5);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GOptimizeRenderPipeline", CharSet = CharSet.Ansi)]
	internal static extern void OptimizeRenderPipeline();

	/// <summary>
	/// U4 forces the enum to four bytes whatever its underlying type is. GetModelState below passes
	/// the same enum with no MarshalAs, so it is sent at its underlying type's size.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetModelState", CharSet = CharSet.Ansi)]
	internal static extern void SetModelState(IntPtr handle, [MarshalAs(UnmanagedType.U4)] ActionMode mode, [MarshalAs(UnmanagedType.U1)] bool enabled);

	/// <summary>
	/// The Flags variants of the set and get calls bind to exports with a trailing 2 and take a
	/// separate enum. They are distinct entry points, not aliases of the calls without the 2.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetModelState2", CharSet = CharSet.Ansi)]
	internal static extern void SetModelStateFlags(IntPtr p0, [MarshalAs(UnmanagedType.U4)] ModelStateFlags p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The result is a raw int, not a bool, so callers compare it themselves.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelState", CharSet = CharSet.Ansi)]
	internal static extern int GetModelState(IntPtr p0, ActionMode p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightEnable", CharSet = CharSet.Ansi)]
	internal static extern void SetLightEnable(IntPtr p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetTexture", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SetTexture(IntPtr p0, int p1, [MarshalAs(UnmanagedType.LPStr)] string p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GLoadEffect", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int LoadEffect([MarshalAs(UnmanagedType.LPStr)] string p0);

	/// <summary>
	/// The set call identifies the effect by an ANSI name, while the get call below takes an opaque
	/// IntPtr. A value read back must therefore be looked up through a handle, not a name.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetEffectOptions", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SetEffectOptions([MarshalAs(UnmanagedType.LPStr)] string p0, [MarshalAs(UnmanagedType.U4)] EffectOption p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetEffectOptions", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int GetEffectOptions(IntPtr p0, [MarshalAs(UnmanagedType.U4)] EffectOption p1);

	/// <summary>
	/// Both strings are copied to temporary ANSI buffers. The IntPtr is a caller-owned buffer, and
	/// the trailing int is written back through an out pointer.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GDebugEffectShaderFromStream", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int DebugEffectShaderFromStream([MarshalAs(UnmanagedType.LPStr)] string p0, int p1, [MarshalAs(UnmanagedType.LPStr)] string p2, IntPtr p3, out int p4);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetEffect", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SetEffect(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1);

	/// <summary>
	/// Both bools are sent as single bytes. The int result is returned unchanged.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetPackage", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern int SetPackage([MarshalAs(UnmanagedType.LPStr)] string p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModel", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetModel(int p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetIndexModel", CharSet = CharSet.Ansi)]
	internal static extern int GetIndexModel(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GFogEnable", CharSet = CharSet.Ansi)]
	internal static extern void EnableFog([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GDeleteObject", CharSet = CharSet.Ansi)]
	internal static extern void DeleteObject(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectModelCount", CharSet = CharSet.Ansi)]
	internal static extern int GetObjectModelCount(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetBoundingSphere", CharSet = CharSet.Ansi)]
	internal static extern float GetBoundingSphere(IntPtr p0, ref Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectBoundingSphere", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	internal static extern float GetObjectBoundingSphere(IntPtr p0, ref Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GBuildTextureCoordinate", CharSet = CharSet.Ansi)]
	internal static extern void BuildTextureCoordinate(IntPtr p0, int p1, float p2, float p3, float p4, float p5);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectIndex", CharSet = CharSet.Ansi)]
	internal static extern int GetObjectIndex(IntPtr p0);

	/// <summary>
	/// All six strings are copied to temporary ANSI buffers that are freed when the call returns,
	/// so the native side must copy any path it needs to keep. If any one of them has an unmappable
	/// character, an exception is thrown before the native code runs.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetApplicationPath", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SetApplicationPath([MarshalAs(UnmanagedType.LPStr)] string p0, [MarshalAs(UnmanagedType.LPStr)] string p1, [MarshalAs(UnmanagedType.LPStr)] string p2, [MarshalAs(UnmanagedType.LPStr)] string p3, [MarshalAs(UnmanagedType.LPStr)] string p4, [MarshalAs(UnmanagedType.LPStr)] string p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GDeleteTexture", CharSet = CharSet.Ansi)]
	internal static extern void DeleteTexture(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelState2", CharSet = CharSet.Ansi)]
	internal static extern int GetModelStateFlags(IntPtr p0, ModelStateFlags p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectModelsState", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectModelsState(IntPtr p0, [MarshalAs(UnmanagedType.U4)] ActionMode p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// SetObjectState sends ActionTarget as four bytes, but GetObjectState below takes a plain
	/// uint. A caller reading back a state it set must cast the ActionTarget value to uint.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectState", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectState(IntPtr handle, [MarshalAs(UnmanagedType.U4)] ActionTarget target, [MarshalAs(UnmanagedType.U1)] bool enabled);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectState", CharSet = CharSet.Ansi)]
	internal static extern int GetObjectState(IntPtr p0, uint p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectModelsState2", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectModelsStateFlags(IntPtr p0, [MarshalAs(UnmanagedType.U4)] ModelStateFlags p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetVideoPostEffect", CharSet = CharSet.Ansi)]
	internal static extern void SetVideoPostEffect(int p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GCastShadow", CharSet = CharSet.Ansi)]
	internal static extern void CastShadow([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectModel", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetObjectModel(IntPtr p0, int p1);

	/// <summary>
	/// The new instance comes back as an opaque IntPtr. No SafeHandle or finalizer wraps it, so
	/// releasing it depends entirely on explicit calls into the library.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GAddObjectInstance", CharSet = CharSet.Ansi)]
	internal static extern IntPtr AddObjectInstance(IntPtr p0, float p1, float p2, float p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelObjectIndex", CharSet = CharSet.Ansi)]
	internal static extern int GetModelObjectIndex(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectIndexByModel", CharSet = CharSet.Ansi)]
	internal static extern int GetObjectIndexByModel(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectByModel", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetObjectByModel(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GRotateTexture", CharSet = CharSet.Ansi)]
	internal static extern void RotateTexture(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GTextureRelief", CharSet = CharSet.Ansi)]
	internal static extern void TextureRelief(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GFlipTexture", CharSet = CharSet.Ansi)]
	internal static extern void FlipTexture(IntPtr p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// This binds to the export spelled D3GGetAutore. Because the return type is string, the
	/// default marshaler copies the native ANSI text into a managed string and then releases the
	/// native pointer with CoTaskMemFree. The native buffer must therefore be one that function can
	/// free. GetVersion below binds to D3GGetVersione under the same rule.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetAutore", CharSet = CharSet.Ansi)]
	internal static extern string GetAuthor();

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetVersione", CharSet = CharSet.Ansi)]
	internal static extern string GetVersion();

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GTranslateObject", CharSet = CharSet.Ansi)]
	internal static extern void TranslateObject(IntPtr handle, float x, float y, float z);

	/// <summary>
	/// The Axis enum is passed at its underlying type's size because it has no MarshalAs, while the
	/// trailing bool is sent as one byte.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GRotateObject", CharSet = CharSet.Ansi)]
	internal static extern void RotateObject(IntPtr handle, float angle, Axis axis, float p3, float p4, float p5, [MarshalAs(UnmanagedType.U1)] bool p6);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetCameraPosition", CharSet = CharSet.Ansi)]
	internal static extern void GetCameraPosition(out float p0, out float p1, out float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetCameraTarget", CharSet = CharSet.Ansi)]
	internal static extern void GetCameraTarget(out float p0, out float p1, out float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneReferenceObject", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetSceneReferenceObject(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetEffectData", CharSet = CharSet.Ansi)]
	internal static extern void GetEffectData(IntPtr p0, out float p1, out float p2, out float p3, out float p4, out float p5, out float p6);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectPosition", CharSet = CharSet.Ansi)]
	internal static extern void GetObjectPosition(IntPtr handle, out float x, out float y, out float z);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetObjectRotation", CharSet = CharSet.Ansi)]
	internal static extern void GetObjectRotation(IntPtr handle, out float x, out float y, out float z);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectPosition", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectPosition(IntPtr handle, float x, float y, float z);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectRotation", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectRotation(IntPtr handle, float x, float y, float z);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GScaleObject", CharSet = CharSet.Ansi)]
	internal static extern void ScaleObject(IntPtr p0, float p1, float p2, float p3);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetObjectScale", CharSet = CharSet.Ansi)]
	internal static extern void SetObjectScale(IntPtr p0, float p1, float p2, float p3);

	/// <summary>
	/// The Vector3 is passed by reference, so the native side can write a result into the caller's
	/// struct while the IntPtr return carries the selected model.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSelectModelByObject", CharSet = CharSet.Ansi)]
	internal static extern IntPtr SelectModelByObject(IntPtr p0, int p1, int p2, int p3, int p4, int p5, ref Vector3 p6);

	/// <summary>
	/// PickModel and PickModelPlane also pass a ref Vector3, but they return an int rather than a
	/// handle.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GPickModel", CharSet = CharSet.Ansi)]
	internal static extern int PickModel(IntPtr p0, int p1, int p2, int p3, int p4, int p5, ref Vector3 p6);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GPickModelPlane", CharSet = CharSet.Ansi)]
	internal static extern int PickModelPlane(IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, ref Vector3 p7);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GAngleBetweenVector", CharSet = CharSet.Ansi)]
	internal static extern float AngleBetweenVector(out Vector3 p0, out Vector3 p1);

	/// <summary>
	/// The point goes in as a by-value copy of the struct, and both screen coordinates come back
	/// through out ints.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetScreenPoint", CharSet = CharSet.Ansi)]
	internal static extern void GetScreenPoint(Vector3 p0, out int p1, out int p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetPickModelPlaneSide", CharSet = CharSet.Ansi)]
	internal static extern float GetPickModelPlaneSide(IntPtr p0, int p1, int p2, int p3, int p4, int p5);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetPhysicalBalance", CharSet = CharSet.Ansi)]
	internal static extern void SetPhysicalBalance(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetAnisotropy", CharSet = CharSet.Ansi)]
	internal static extern void SetAnisotropy(IntPtr p0, float p1, float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetFocalRange", CharSet = CharSet.Ansi)]
	internal static extern void SetFocalRange(float p0, float p1, float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetCameraTarget", CharSet = CharSet.Ansi)]
	internal static extern void SetCameraTarget(float p0, float p1, float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetCameraPosition", CharSet = CharSet.Ansi)]
	internal static extern void SetCameraPosition(float p0, float p1, float p2, float p3, float p4, float p5);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetAnisotropyX", CharSet = CharSet.Ansi)]
	internal static extern void SetAnisotropyX(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetAnisotropyY", CharSet = CharSet.Ansi)]
	internal static extern void SetAnisotropyY(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GCreateLight", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern IntPtr CreateLight(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1);

	/// <summary>
	/// SetLight takes two vectors by value followed by two uints and five floats. GetLight mirrors
	/// that order exactly with out parameters, so adding or reordering a parameter in one must be
	/// matched in the other and in the export.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLight", CharSet = CharSet.Ansi)]
	internal static extern void SetLight(IntPtr p0, Vector3 p1, Vector3 p2, uint p3, uint p4, float p5, float p6, float p7, float p8, float p9);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetLight", CharSet = CharSet.Ansi)]
	internal static extern void GetLight(IntPtr p0, out Vector3 p1, out Vector3 p2, out uint p3, out uint p4, out float p5, out float p6, out float p7, out float p8, out float p9);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GDeleteLight", CharSet = CharSet.Ansi)]
	internal static extern void DeleteLight(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetLightPosition", CharSet = CharSet.Ansi)]
	internal static extern void GetLightPosition(IntPtr p0, ref Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetLightDirection", CharSet = CharSet.Ansi)]
	internal static extern void GetLightDirection(IntPtr p0, ref Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightPosition", CharSet = CharSet.Ansi)]
	internal static extern void SetLightPosition(IntPtr p0, Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightDirection", CharSet = CharSet.Ansi)]
	internal static extern void SetLightDirection(IntPtr p0, Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GPickOriginPlanesIntersection", CharSet = CharSet.Ansi)]
	internal static extern void PickOriginPlanesIntersection(int p0, int p1, int p2, int p3, ref Vector3 p4);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightShadow", CharSet = CharSet.Ansi)]
	internal static extern void SetLightShadow(IntPtr p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetLightBias", CharSet = CharSet.Ansi)]
	internal static extern float GetLightBias(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightBias", CharSet = CharSet.Ansi)]
	internal static extern void SetLightBias(IntPtr p0, float p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetReflectionRefraction", CharSet = CharSet.Ansi)]
	internal static extern void SetReflectionRefraction(IntPtr p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetReflectionRefraction", CharSet = CharSet.Ansi)]
	internal static extern int GetReflectionRefraction(IntPtr p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightReferenceObject", CharSet = CharSet.Ansi)]
	internal static extern void SetLightReferenceObject(IntPtr p0, IntPtr p1);

	/// <summary>
	/// The bool goes as one byte and the color as a 32-bit uint. The getter below takes a ref uint,
	/// so C# requires the caller to assign it before the call, and the native side can see that
	/// value before overwriting it.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetAmbientColor", CharSet = CharSet.Ansi)]
	internal static extern void SetAmbientColor([MarshalAs(UnmanagedType.U1)] bool p0, uint p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetAmbientColor", CharSet = CharSet.Ansi)]
	internal static extern int GetAmbientColor(ref uint p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetMirrorReflect", CharSet = CharSet.Ansi)]
	internal static extern void SetMirrorReflect(IntPtr p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetLightState", CharSet = CharSet.Ansi)]
	internal static extern int GetLightState(IntPtr p0, LightState p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetLightState", CharSet = CharSet.Ansi)]
	internal static extern int SetLightStateEnabled(IntPtr p0, LightState p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The color is read back through a ref uint, like GetAmbientColor, but this export returns
	/// nothing.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetBackgroundColor", CharSet = CharSet.Ansi)]
	internal static extern void GetBackgroundColor(ref uint p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetBackgroundColor", CharSet = CharSet.Ansi)]
	internal static extern void SetBackgroundColor(uint p0);

	/// <summary>
	/// The Vector3 is copied by value into the call alongside the opaque object pointer.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GRenderSingleObject", CharSet = CharSet.Ansi)]
	internal static extern void RenderSingleObject(IntPtr p0, Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelMaxUVCoord", CharSet = CharSet.Ansi)]
	internal static extern void GetModelMaxUVCoord(IntPtr p0, out float p1, out float p2);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetModelPosition", CharSet = CharSet.Ansi)]
	internal static extern void GetModelPosition(IntPtr p0, ref Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetSceneSize", CharSet = CharSet.Ansi)]
	internal static extern float GetSceneSize(ref Vector3 p0);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GInitializeCamera", CharSet = CharSet.Ansi)]
	internal static extern void InitializeCamera(Vector3 p0, Vector3 p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GEditorLightActive", CharSet = CharSet.Ansi)]
	internal static extern void EditorLightActive(uint p0);

	/// <summary>
	/// Unlike GetAuthor, this returns a raw IntPtr, so the caller converts it with
	/// Marshal.PtrToStringAnsi and the marshaler frees nothing. SetAuthorInfo below sends its text
	/// as a temporary ANSI copy with the unmappable-character check.
	/// </summary>
	[DllImport("D3GDLL2.dll", EntryPoint = "D3GGetAuthorInfo", CharSet = CharSet.Ansi)]
	internal static extern IntPtr GetAuthorInfo(IntPtr p0, int p1);

	[DllImport("D3GDLL2.dll", EntryPoint = "D3GSetAuthorInfo", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
	internal static extern void SetAuthorInfo(IntPtr p0, int p1, [MarshalAs(UnmanagedType.LPStr)] string p2);
}
