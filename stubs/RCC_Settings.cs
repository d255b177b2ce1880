// Stand-in for the car controller's settings asset: only the two steering switches the scripts set.
public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
