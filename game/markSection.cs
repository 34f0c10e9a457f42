/// <summary>
/// Plain data record for one section: position, normal, tangent, left and right positions, an
/// intensity and a last index, all set to zero by the constructor.
/// </summary>
[System.Serializable]
public class markSection {
	public UnityEngine.Vector3 pos;

	public UnityEngine.Vector3 normal;

	public UnityEngine.Vector4 tangent;

	public UnityEngine.Vector3 posl;

	public UnityEngine.Vector3 posr;

	public float intensity;

	public int lastIndex;
	public markSection() {
		pos = new UnityEngine.Vector3(0, 0, 0);
		normal = new UnityEngine.Vector3(0, 0, 0);
		tangent = new UnityEngine.Vector4(0, 0, 0, 0);
		posl = new UnityEngine.Vector3(0, 0, 0);
		posr = new UnityEngine.Vector3(0, 0, 0);
		intensity = 0;
		lastIndex = 0;
	}
}
