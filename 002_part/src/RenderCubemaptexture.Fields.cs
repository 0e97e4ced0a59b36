// The rest of RenderCubemaptexture: what it renders with and into, set on the component.
public partial class RenderCubemaptexture
{
    public global::UnityEngine.Camera cam;
    public global::UnityEngine.Cubemap cube;
    public int cubemapSize;
    public bool oneFacePerFrame;
}
