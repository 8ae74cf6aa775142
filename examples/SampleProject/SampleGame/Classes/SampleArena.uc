// The arena of the sample game: it plays rounds with a champion and keeps how the last one ended.
class SampleArena extends Info;

/** How a round ended. */
enum ERoundResult
{
	RR_Won,
	RR_Lost
};

var SampleHeavyPawn Champion;
var ERoundResult LastResult;

// Plays a round: the champion takes a hit, then the round is scored.
function PlayRound()
{
	Champion.TakeHit(25);
	ScoreRound();
}

// A round is won while the champion lives.
function ScoreRound()
{
	if (Champion.Health > 0)
	{
		LastResult = RR_Won;
	}
	else
	{
		LastResult = RR_Lost;
	}
}
