// Stand-in for the Colorful asset-store package's camera effects that src/ switches: plain
// behaviours that hold their settings; nothing is rendered.
using UnityEngine;

public class CC_ContrastVignette : MonoBehaviour
{
	public float darkness;
}

public class CC_Negative : MonoBehaviour
{
}

public class CC_AnalogTV : MonoBehaviour
{
}

public class CC_ChannelMixer : MonoBehaviour
{
}

public class CC_HueSaturationValue : MonoBehaviour
{
}
