// Stand-ins for namespaces the game names only in using lines (ootii messaging, InitScript, LeanTween examples).
namespace com.ootii.Messages
{
	public class OotiiMessagesPlaceholder { }
}

namespace InitScript
{
	public class InitScriptPlaceholder { }
}

namespace DentedPixel.LTExamples
{
	public class LTExamplesPlaceholder { }
}
