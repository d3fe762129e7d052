using UnityEngine;

// Plays the scene that Scene builds, as the engine would, and pulls the gun's trigger at the nearest living enemy.
Scene.Build();
Player player=Scene.player;
Enemy[] enemies={Scene.grawr,Scene.jug,Scene.octoeye};
for(int frame=1;frame<=600;frame++)
{
	Time.Play(1);
	if(frame%50==25)
	{
		Enemy aim=null;
		foreach(Enemy e in enemies)
			if(e && e.GetComponent<Killable>().alive && (!aim || Distance(e)<Distance(aim)))
				aim=e;
		if(aim)
		{
			Scene.gun.transform.forward=Scene.Body(aim).position-Scene.gun.transform.position;
			Scene.gun.Fire();
		}
	}
	if(frame%50>0)
		continue;
	string line=$"{Time.time,4:0}s  player health {player.health} dead {player.dead} frags {player.frags} minerals {player.minerals}";
	foreach(Enemy e in enemies)
		line+=$" | {e.GetType().Name} "+(!e ? "gone" : !e.GetComponent<Killable>().alive ? "dead" : $"dist {Distance(e):0.0} health {e.GetComponent<Killable>().health}");
	System.Console.WriteLine(line);
}
System.Console.WriteLine($"After {Time.time:0} s: player health {player.health}, frags {player.frags}, minerals {player.minerals}");

float Distance(Enemy e)
{
	return (Scene.Body(e).position-player.transform.position).magnitude;
}
