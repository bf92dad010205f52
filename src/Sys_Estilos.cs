// Style holders that the pages create; they carry no members yet.
public class Sys_FontSize
{
}

public class Sys_BorderStyle
{
}
