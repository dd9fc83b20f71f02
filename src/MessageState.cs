/*
 * Holds two string constants naming message states: queued and errored.
 */
namespace program
{
	internal class MessageState
	{
		public const string QUEUED = "queued";

		public const string ERRORED = "errored";
	}
}
