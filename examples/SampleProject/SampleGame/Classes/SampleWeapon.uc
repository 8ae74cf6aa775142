// A weapon whose Fire misses a semicolon: the compiler reports a syntax error on line 9.
class SampleWeapon extends Object;

var int Ammo;

function Fire()
{
	Ammo -= 1
	if (Ammo < 0)
	{
		Ammo = 0;
	}
}
