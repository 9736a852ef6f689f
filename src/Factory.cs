/// <summary>
/// Holds only the component type a factory makes, which decides what a day adds for it.
/// </summary>
public class Factory
{
	public RobotComponentEnum FactoryType;
}
