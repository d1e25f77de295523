Field report {JOB}
Point ID	East	North	Height
[POINT]
{ID}	{E}	{N}	{H}
[END]
