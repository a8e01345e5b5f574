/// <summary>
/// Selects the unit of an evaluation period: days of trial or minutes of runtime.
/// </summary>
public enum EvaluationType : int
{
	Trial_Days = 0,
	Runtime_Minutes = 1,
}
