Field report {JOB}
No.	Point ID	East	North	Height	Descriptor
[POINT]
{NR}	{ID}	{E}	{N}	{H}	{CODE}
[END]
End of field report {JOB}
