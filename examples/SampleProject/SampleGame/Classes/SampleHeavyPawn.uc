// A pawn with heavy armor that mends a little after each hit.
class SampleHeavyPawn extends SamplePawn;

/** The armor mended after each hit. */
var int Mend;

function TakeHit(int Damage)
{
	super.TakeHit(Damage);
	Armor += Mend;
}

defaultproperties
{
	Armor=50
	Mend=5
}
