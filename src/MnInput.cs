using UnityEngine;

/// <summary>
/// The steering value the car reads; hardware and gyro read the device, other controls set it.
/// </summary>
public class MnInput : Singleton<MnInput>
{
    public InputType inputType = InputType.other;

    public float horizontal;

    private void Update()
    {
        if (this.inputType == InputType.hardware) {
            this.horizontal = Input.GetAxis("Horizontal");
        } else if (this.inputType == InputType.gyro) {
            this.horizontal = Input.acceleration.x;
        }
    }

    public void SetHorizontal(float value)
    {
        this.horizontal = value;
    }
}
