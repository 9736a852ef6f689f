/// <summary>
/// Lists the eight robot component kinds; each kind has its own stock in GameResources.
/// </summary>
public enum RobotComponentEnum
{
	Electronics,
	Nuclear,
	Phaser,
	Missiles,
	Cannon,
	Track,
	Antigave,
	Bipod,
}
