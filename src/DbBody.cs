using System;

/// <summary>
/// All the cars of the game.
/// </summary>
[Serializable]
public class DbBody
{
	public AssetBody[] bodies;

	public AssetBody GetByID(int id)
	{
		foreach(AssetBody var in bodies)
		{
			if(var.id == id)
			{
				return var;
			}
		}

		return null;
	}
}
