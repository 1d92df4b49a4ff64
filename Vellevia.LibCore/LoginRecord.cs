/// <summary>
/// Holds one login's time and address as plain strings.
/// </summary>
public class LoginRecord
{
    public string LoginTime { get; set; }
    public string LoginAddress { get; set; }
}
