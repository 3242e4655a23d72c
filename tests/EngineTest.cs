using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine stand-in is static state: each test starts on a cleared scene and cleared PlayerPrefs.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
	}
}
