// Replacement for the DT helper library: only what the scripts use.
namespace DT;

// The DT pool calls OnRecycleSetup on an object each time it hands it out.
public interface IRecycleSetupSubscriber
{
	void OnRecycleSetup();
}

public class ReadOnlyAttribute : System.Attribute { }
