/// <summary>
/// Empty public class with only a parameterless constructor; it holds no state or behavior.
/// </summary>
public class StoredProcedures {
	public StoredProcedures() {
	}
};
