/// <summary>
/// Keeps the player's choices from one scene to the next: it is no scene object, so loading a level
/// leaves it as it is.
/// </summary>
public class GameManager {

	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null)
				instance = new GameManager ();
			return instance;
		}
	}

	// Scene object names: the chosen fruit's collection, the glass's filling, the bowl and the topping.
	public string flavour;
	public string flavour2;
	public string selected_bowl;
	public string topping_name;

	public int glass_counter;

	public bool bowl1;
	public bool bowl2;
	public bool bowl3;
}
