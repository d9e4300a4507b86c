/*
 * Holds one lazily created Game, whose LocalPlayer is made with it. ChangePlayerName copies the
 * saved GameData name onto that player, so a later name change reaches the player only when it is
 * called again.
 */
namespace entityFramework
{
    /// <summary>
    /// The one game, holding the local player.
    /// </summary>
    public class Game
    {
        private static Game _instance;

        public static Game Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Game();
                }
                return _instance;
            }
        }

        public Player LocalPlayer { get; protected set; }

        public Game()
        {
            LocalPlayer = new Player();
        }

        public void ChangePlayerName()
        {
            LocalPlayer.Name = GameData.LocalPlayerName;
        }
    }
}
