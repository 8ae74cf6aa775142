// The sample game: it spawns a pawn and hits it twice.
class SampleGameInfo extends GameInfo;

var SamplePawn Hero;

event PostBeginPlay()
{
	super.PostBeginPlay();
	Hero = Spawn(class'SamplePawn');
	Hero.TakeHit(30);
	Hero.TakeHit(95);
}
