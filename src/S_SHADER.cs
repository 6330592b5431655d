// Shader index for sprptnchr.SetShader: 0 is the default material.
public static class S_SHADER
{
	public const int STD = 0;
}
