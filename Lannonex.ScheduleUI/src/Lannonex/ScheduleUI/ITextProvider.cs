/*
 * Looks up a resource text by its string key.
 */
namespace Lannonex.ScheduleUI {

	public interface ITextProvider {
		string GetResourceText(string key);
	}
}
