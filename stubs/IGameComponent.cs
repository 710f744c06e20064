// Stand-in for the host framework's interface cz.upol.inf.IGameComponent: the framework itself is
// not available, so this file declares the twelve calls that the host makes on a game component.
namespace cz.upol.inf
{
    /// <summary>
    /// Rozhrani herni komponenty, kterou nahrava hostitelsky program
    /// </summary>
    public interface IGameComponent
    {
        string InitGame(string input);
        string SetPlayers(string input);
        string GetPlayers(string input);
        string GetSituation(string input);
        string SetSituation(string input);
        string GetMove(string input);
        string TryMove(string input);
        string RegisterMove(string input);
        string UndoMove(string input);
        string RedoMove(string input);
        string GetHistory(string input);
        string SetHistory(string input);
    }
}
