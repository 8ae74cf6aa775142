// A pawn whose armor takes part of each hit.
class SamplePawn extends Pawn;

var int Armor;

function TakeHit(int Damage)
{
	local int Absorbed;

	Absorbed = Min(Damage, Armor);
	Armor -= Absorbed;
	Health -= Damage - Absorbed;
	if (Health <= 0)
	{
		Controller.PawnDied(self);
	}
}

defaultproperties
{
	Armor=20
	Health=100
}
