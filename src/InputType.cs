public enum InputType
{
	hardware,
	gyro,
	other
}
