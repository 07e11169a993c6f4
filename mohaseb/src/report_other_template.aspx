<%@ Page Language="C#" Inherits="pages_report_other_template" %>
<html><head><title>Other report template</title></head><body><h1>Other report template</h1></body></html>
