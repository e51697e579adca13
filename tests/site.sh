#!/bin/bash
# Starts the site and drives its real pages with curl: one check a job of the master page.
cd "$(dirname "$0")/.." || exit 1
site=http://127.0.0.1:8080 tmp=$(mktemp -d) passed=0 failed=0
./start > "$tmp/start.log" 2>&1 &
started=$!
trap 'kill $started; rm -rf "$tmp"' EXIT
for i in $(seq 300); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' $site/login.aspx)" = 200 ] && break
  sleep 1
done
get() { curl -s -b "$jar" -c "$jar" -o "$tmp/page" -w '%{http_code} %{redirect_url}' "$site/$1"; }
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" "$tmp/page" | sed 's/.*value="//;s/"$//'; }
# Posts the last page fetched back to page $1 with its hidden fields and the fields given.
post() {
  local page=$1; shift
  curl -s -b "$jar" -c "$jar" -o "$tmp/page" -w '%{http_code} %{redirect_url}' "$@" \
    --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" "$site/$page"
}
# The visitor of $jar signs in as branch $1 with password $2.
signin() { get login.aspx > /dev/null; post login.aspx -d branch=$1 -d password=$2 -d signin=Sign+in; }
shows() { get Default.aspx > /dev/null; grep -q "branchname\">$1</span>" "$tmp/page"; }
# Signed out: no cookie but the session's is left.
signed_out() { ! grep $'\t' "$jar" | grep -vq ASP.NET_SessionId; }
anonymous() { [[ $(get Default.aspx) == 302*login.aspx* ]] && signed_out; }
check() {
  if "${@:2}"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}

jar=$tmp/anonymous
check "anonymous visitor is sent to the login page" anonymous

jar=$tmp/north; signin North north-pass > /dev/null
check "North sees its branch" shows North
jar=$tmp/south; signin South south-pass > /dev/null
check "South sees its branch" shows South
jar=$tmp/wrong
wrong() { [[ $(signin North south-pass) == 200* ]] && grep -q "Wrong branch or password." "$tmp/page" && anonymous; }
check "a wrong password stays on the login page, anonymous" wrong

jar=$tmp/north
sed -i '/ASP.NET_SessionId/d' "$jar"
check "a session without a branch is signed out" anonymous

jar=$tmp/out; signin South south-pass > /dev/null
get Default.aspx > /dev/null
signout() { [[ $(post Default.aspx -d '__EVENTTARGET=ctl00$logout' -d __EVENTARGUMENT=) == 302*login.aspx* ]] && signed_out && anonymous; }
check "Sign out signs out and goes to the login page" signout

[ $passed -gt 0 ] || cat "$tmp/start.log"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
