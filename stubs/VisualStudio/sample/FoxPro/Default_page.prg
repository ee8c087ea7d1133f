*** Default_Page: the FoxPro class behind Web\Default.aspx
DEFINE CLASS Default_Page AS Custom
    FUNCTION OnLoad()
        THIS.lblMessage.Text = "Hello from FoxPro"
    ENDFUNC
ENDDEFINE
