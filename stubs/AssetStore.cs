// Stand-ins for the Asset Store parts the scripts lean on (traffic and crowd manager, vehicle AI,
// horse, cameras, third-person control, motion blur): only the members the scripts call. Their
// own behaviour (driving, animation, camera motion, image effects) is not rebuilt.
using UnityEngine;

public class AIContoller : MonoBehaviour
{
    public static AIContoller manager;
    public GameObject player;
    public int currentHumans;
    public int currentVehicles;

    void Awake()
    {
        manager = this;
    }
}

public enum VehicleStatus { Player, AI }

public class AIVehicle : MonoBehaviour
{
    public VehicleStatus vehicleStatus = VehicleStatus.AI;
}

public class HorseController : MonoBehaviour
{
    public int SleepCount;
    public int GoToSleep = 3;
    public bool Sleep;
}

public class PlayerCamera : MonoBehaviour
{
    public Vector3 targetOffset = new Vector3(0, 1.7f, 0);
}

public class PlayerCamera1 : MonoBehaviour { }

public class ThirdPersonUserControl : MonoBehaviour { }

namespace UnityStandardAssets.ImageEffects
{
    public class CameraMotionBlur : MonoBehaviour { }
}
